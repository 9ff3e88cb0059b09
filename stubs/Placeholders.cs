// Placeholders for the DOTween and Voxel Busters native plug-in namespaces (DG.Tweening,
// VoxelBusters.NativePlugins.Demo): the scripts only name them in using directives, so each holds
// one empty type and nothing else.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}

namespace VoxelBusters.NativePlugins.Demo
{
    public static class NativePluginsDemo
    {
    }
}
