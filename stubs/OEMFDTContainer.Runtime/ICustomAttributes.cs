// Stand-in for OEMFDTContainer.Runtime.ICustomAttributes of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Named string values stored with a project, a DTM or a topology node.</summary>
    public interface ICustomAttributes
    {
        string this[string name] { get; set; }

        bool Exists(string name);

        void Add(string name, string value, bool persistent);

        void Remove(string name);
    }
}
