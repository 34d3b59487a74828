/*
 * Reply envelopes: ResultBase holds Message and ReturnValue, and BaseList<T> adds an Items list
 * for query results.
 */
using System.Collections.Generic;

namespace MedicalManage.Interface.Query.Terminal.Base
{
    public class ResultBase
    {
        public string Message { get; set; }
        public string ReturnValue { get; set; }
    }

    public class BaseList<T> : ResultBase
    {
        public List<T> Items { get; set; }
    }
}
