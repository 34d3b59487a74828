/*
 * Advertisement entries, each with only a title.
 */
namespace MedicalManage.Interface.Query.Terminal.Common
{
    public class AdvertisementInfo
    {
        public string Title { get; set; }
    }
}
