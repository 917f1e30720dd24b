/*
 * Lists where a bake's output goes: scene object, meshes in place, or prefab.
 */
namespace DigitalOpus.MB.Core
{
    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject ,
        bakeMeshAssetsInPlace ,
        bakeIntoPrefab
    }
}
