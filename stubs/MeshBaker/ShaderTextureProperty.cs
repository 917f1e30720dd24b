// Stand-in for Mesh Baker's ShaderTextureProperty (DigitalOpus.MB.Core): a texture property name.
namespace DigitalOpus.MB.Core
{
	public class ShaderTextureProperty
	{
		public string name;
		public bool isNormalMap;
		public ShaderTextureProperty(string n, bool norm) { name = n; isNormalMap = norm; }
	}
}
