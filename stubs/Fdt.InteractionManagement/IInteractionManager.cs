// Stand-in for Fdt.InteractionManagement.IInteractionManager of the DTM Common Component: creates
// the DTM objects a frame asks for from their DynamicClassReference.
using Cynorix.ClrExtension;
using Fdt.Dtm;
using Fdt.Dtm.Ui;

namespace Fdt.InteractionManagement
{
    public interface IInteractionManager
    {
        void Initialize(bool resolveFromDtmRootPaths);

        IDtm LoadDtm(DtmObjectLoadingInfo objectLoadingInfo);

        IDtmInfoBuilder LoadDtmInfoBuilder(DtmObjectLoadingInfo objectLoadingInfo);

        IDtmUiFunction LoadDtmUiFunction(DtmObjectLoadingInfo objectLoadingInfo);

        IStaticFunction LoadStaticFunction(DtmObjectLoadingInfo objectLoadingInfo);
    }
}
