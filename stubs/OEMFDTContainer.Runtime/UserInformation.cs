// Stand-in for OEMFDTContainer.Runtime.UserInformation of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The user working with a project: name, role and operation phase.</summary>
    public class UserInformation
    {
        public string UserName { get; set; }

        public UserRoleEnum UserRole { get; set; }

        public OperationPhaseEnum OperationPhase { get; set; }
    }
}
