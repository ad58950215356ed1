// Stand-in for the host workbench's project schematic queries. The stand-in host keeps no
// schematic of systems and engineering data components: a component is its own system, and no
// engineering data component exists to consume from a container.
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.ProjectSchematic.Queries
{
    public static class GetSystemForComponentQuery
    {
        public static DataReference InvokeAndWait(IProtectedContext context, DataReference component)
        {
            return component;
        }
    }

    public static class CoreSchematicUtil
    {
        public static DataReference GetEDComponentFromSystem(IQueryContext context, DataReference system)
        {
            return null;
        }

        public static bool DoesEDCompConsumeFromContainer(IQueryContext context, DataReference edComponent, DataContainerReference container)
        {
            return false;
        }
    }
}
