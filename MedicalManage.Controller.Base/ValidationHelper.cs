/*
 * Joins the errors of all model-state entries with "; " and uses the exception's message for any
 * error that has no text.
 */
using System.Linq;
using System.Web.Http.ModelBinding;

namespace MedicalManage.Controller.Base.Validation
{
    public static class ValidationHelper
    {
        public static string GetModelValidationErrMsg(ModelStateDictionary modelState)
        {
            return string.Join("; ", modelState.Values.SelectMany(state => state.Errors)
                .Select(error => string.IsNullOrEmpty(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage));
        }
    }
}
