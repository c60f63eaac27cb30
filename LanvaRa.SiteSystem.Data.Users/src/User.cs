/*
 * Wraps a user XML element. The login is kept as the text of a login child, and the password is
 * stored only as a salted hash in a password child. The groups child is wrapped in a GroupList
 * once, when the user is built.
 */
namespace LanvaRa.SiteSystem.Data.Users
{
	public class User : LanvaRa.SiteSystem.Library.DataElement
	{
		private GroupList m_GroupList;
		public GroupList GroupList
		{
			get
			{
				return m_GroupList;
			}
		}
		public string Login
		{
			get
			{
				return LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "login").InnerText;
			}
			set
			{
				LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "login").InnerText = LanvaRa.SiteSystem.Library.Common.CleanToSafeString(value);
			}
		}
		public string Password
		{
			set
			{
				//A salted PBKDF2 hash, stored as the salt and the hash in Base64, split by a colon
				byte[] salt = System.Security.Cryptography.RandomNumberGenerator.GetBytes(16);
				// A fresh 16-byte salt on each set means the same password gives different stored
				// text every time. The hash uses 600000 SHA-256 iterations and is 32 bytes long.
				byte[] hash = System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(value, salt, 600000, System.Security.Cryptography.HashAlgorithmName.SHA256, 32);
				LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "password").InnerText = System.Convert.ToBase64String(salt) + ":" + System.Convert.ToBase64String(hash);
			}
		}
		public User(System.Xml.XmlNode node) : base(node)
		{
			// The list is bound once here, and every later read of GroupList returns this same
			// instance.
			m_GroupList = new GroupList(LanvaRa.SiteSystem.Library.CommonXml.GetNode(node, "groups"));
		}
	}
}
