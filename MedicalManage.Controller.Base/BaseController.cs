/*
 * Base class for the API controllers that fetches each service by its interface type from the
 * configuration's Properties, where WebApiConfig.Register stores them.
 */
using System.Web.Http;
using MedicalManage.Interface.IService;
using MedicalManage.Interface.IService.Clinic;

namespace MedicalManage.Controller.Base.Controllers
{
    public class BaseController : ApiController
    {
        protected IHospitalService hospitalService
        {
            get { return (IHospitalService)Configuration.Properties[typeof(IHospitalService)]; }
        }

        protected IClinicService clinicService
        {
            get { return (IClinicService)Configuration.Properties[typeof(IClinicService)]; }
        }
    }
}
