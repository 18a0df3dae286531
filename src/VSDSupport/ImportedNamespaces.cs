// Namespaces the sources import with `using` but take no type from; declaring them is enough for
// the imports to compile.
namespace VSDSupport.Project
{
}

namespace VSDSupport.ShowPlayer
{
}

namespace VSDSupport.ShowTags
{
}

namespace VSDSupport.Tag
{
}

namespace VSDSupport.Utilities
{
}

namespace VSDSupport.Common
{
}

namespace VSDSupport.WFM
{
}
