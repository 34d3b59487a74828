/*
 * Maps the two URL families onto the System and Clinic controllers and stores one HospitalStub
 * instance under both service interface keys in the configuration's Properties.
 */
using System;
using System.Web.Http;
using MedicalManage.Controller.Clinic.Controllers;
using MedicalManage.Controller.System.Controllers;
using MedicalManage.Interface.IService;
using MedicalManage.Interface.IService.Clinic;
using MedicalManage.Stubs;

namespace MedicalManage.Host
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API finds controllers in loaded assemblies only: this loads both parts.
            GC.KeepAlive(new[] { typeof(SystemController), typeof(ClinicController) });
            // The controller is fixed per route and only the action comes from the path:
            // "client/systemapi/get-codes" reaches the System controller with action "get-codes".
            config.Routes.MapHttpRoute("SystemApi", "client/systemapi/{action}", new { controller = "System" });
            config.Routes.MapHttpRoute("ClinicApi", "client/clinicapi/{action}", new { controller = "Clinic" });

            // The single instance serves both interfaces, so anything hospitalService changes is
            // visible through clinicService.
            var hospital = new HospitalStub();
            config.Properties[typeof(IHospitalService)] = hospital;
            config.Properties[typeof(IClinicService)] = hospital;
        }
    }
}
