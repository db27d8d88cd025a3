// Stand-in for OEMFDTContainer.Runtime.ProjectIdentity of the outside OEM FDT container runtime:
// the name and unique id of one project in a project database.
namespace OEMFDTContainer.Runtime
{
    public class ProjectIdentity
    {
        public string Name { get; set; }

        public string Id { get; set; }
    }
}
