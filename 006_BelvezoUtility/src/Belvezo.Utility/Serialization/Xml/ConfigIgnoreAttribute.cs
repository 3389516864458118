/*
 * An attribute that inherits from XmlIgnoreAttribute and adds nothing of its own.
 */
namespace Belvezo.Utility.Serialization.Xml
{
	public class ConfigIgnoreAttribute : System.Xml.Serialization.XmlIgnoreAttribute
	{
		public ConfigIgnoreAttribute()
		{
		}
	}
}
