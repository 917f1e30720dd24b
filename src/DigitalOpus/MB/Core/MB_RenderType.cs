namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// meshRenderer is 0 and therefore the default for unset fields.
    /// </summary>
    public enum MB_RenderType
    {
        ///<summary>mesh renderer mesh will be combined to produce a new mesh.
        ///Mesh renderers can share a shared material but they do not need to.
        ///Combined meshes must use different submeshes for each material.</summary>
        meshRenderer ,
        ///<summary>skinned mesh renderer mesh will be combined.
        ///All skinned mesh renderers must re-use the same bones.</summary>
        skinnedMeshRenderer
    }
}
