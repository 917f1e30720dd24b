/*
 * Lists bake targets, including a texture-atlases-only mode beside prefab, in-place and scene
 * outputs.
 */
namespace DigitalOpus.MB.Core
{
    public enum MB_OutputOptions
    {
        bakeIntoPrefab ,
        bakeMeshsInPlace ,
        bakeTextureAtlasesOnly ,
        bakeIntoSceneObject
    }
}
