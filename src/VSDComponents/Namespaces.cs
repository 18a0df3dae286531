// Namespaces of VSDComponents that forms import but use nothing from.

namespace VSDComponents.Constants
{
}

namespace VSDComponents.CrystalVerticalStackPanel
{
}

namespace VSDComponents.Custom
{
}

namespace VSDComponents.Rendering.Video
{
}

namespace VSDComponents.Scene
{
}
