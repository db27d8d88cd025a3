// Stand-in for OEMFDTContainer.Runtime.UserRoleEnum of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    public enum UserRoleEnum
    {
        Observer = 0,
        Operator = 1,
        Maintenance = 2,
        Planning = 3,
        Administrator = 4
    }
}
