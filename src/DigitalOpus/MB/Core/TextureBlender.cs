using UnityEngine;

namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// OnBlendTexturePixel maps one colour to one colour. Any tint prepared in OnBeforeTintTexture
    /// must be kept by the implementation between calls.
    /// </summary>
    public interface TextureBlender
    {
        bool DoesShaderNameMatch( string shaderName );
        void OnBeforeTintTexture( Material sourceMat, string shaderTexturePropertyName );
        Color OnBlendTexturePixel( string shaderPropertyName, Color pixelColor );
        bool NonTexturePropertiesAreEqual( Material a, Material b );
        /** When imported materials as meshbaker materials resultMaterial will have all textureProeprties removed.
		 * 		nonTexturePropeties can be set using the combined mesh result MB_Utility.GetPropertyNames()
		 */
        void SetNonTexturePropertyValuesOnResultMaterial( Material resultMaterial );
        Color GetColorIfNoTexture( Material m, ShaderTextureProperty texPropertyName );
    }
}
