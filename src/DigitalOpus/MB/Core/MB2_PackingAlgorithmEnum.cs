/*
 * Lists the texture packing choices: Unity's PackTextures, or one of four packer variants
 * (default, fast, horizontal, vertical).
 */
namespace DigitalOpus.MB.Core
{
    public enum MB2_PackingAlgorithmEnum
    {
        UnitysPackTextures ,
        MeshBakerTexturePacker ,
        MeshBakerTexturePacker_Fast ,
        MeshBakerTexturePacker_Horizontal ,
        MeshBakerTexturePacker_Vertical
    }
}
