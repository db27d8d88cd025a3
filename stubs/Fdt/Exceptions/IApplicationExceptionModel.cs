// Stand-in for Fdt.Exceptions.IApplicationExceptionModel of the FDT 2 standard. The project's files
// only alias it in using directives and use none of its members, so it declares none.
namespace Fdt.Exceptions
{
    public interface IApplicationExceptionModel
    {
    }
}
