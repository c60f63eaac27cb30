/*
 * Tests the XML-backed user and group lists, each test starting from a fresh empty users document.
 * They cover lookup by login or name and by position, removal by either key, clearing groups,
 * password storage as a salted hash, and quote stripping in logins and group names.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using LanvaRa.SiteSystem.Data.Users;
using Xunit;

namespace LanvaRa.SiteSystem.Tests
{
	public class UsersTests
	{
		private static UserList NewUserList()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml("<users/>");
			return new UserList(document.DocumentElement);
		}

		[Fact]
		public void UsersAreCreatedAndFoundByLoginAndPosition()
		{
			UserList users = NewUserList();
			users.Create("ann");
			users.Create("bob");

			Assert.Equal("ann", users["ann"].Login);
			Assert.Equal("bob", users["bob"].Login);
			Assert.Equal("ann", users[0].Login);
			Assert.Equal("bob", users[1].Login);
			Assert.Null(users["carl"]);
			// An index past the end gives null rather than throwing, as does an unknown login.
			Assert.Null(users[2]);
		}

		[Fact]
		public void RemovingAUserByPositionOrLoginLeavesTheOther()
		{
			UserList users = NewUserList();
			users.Create("ann");
			users.Create("bob");
			// After removing index 0, bob moves up to position 0.
			users.Remove(0);
			Assert.Null(users["ann"]);
			Assert.Equal("bob", users[0].Login);

			users.Create("carl");
			users.Remove("bob");
			Assert.Null(users["bob"]);
			Assert.Equal("carl", users[0].Login);
		}

		[Fact]
		public void PasswordIsStoredAsItsHash()
		{
			UserList users = NewUserList();
			User ann = users.Create("ann");
			ann.Password = "secret";
			User bob = users.Create("bob");
			bob.Password = "secret";

			//The hash can be checked again from its salt, and the same password gets another salt
			string stored = ann.Node["password"].InnerText;
			// The stored text is the Base64 salt, a colon, then the Base64 hash.
			string[] parts = stored.Split(':');
			// Recomputes PBKDF2 with SHA-256, 600000 iterations and a 32-byte output; a match
			// shows how the stored hash was made.
			byte[] hash = Rfc2898DeriveBytes.Pbkdf2("secret", Convert.FromBase64String(parts[0]), 600000, HashAlgorithmName.SHA256, 32);
			Assert.Equal(Convert.ToBase64String(hash), parts[1]);
			Assert.NotEqual(stored, bob.Node["password"].InnerText);
		}

		[Fact]
		public void GroupsAreCreatedFoundRemovedAndCleared()
		{
			GroupList groups = NewUserList().Create("ann").GroupList;
			groups.Create("admins");
			groups.Create("editors");
			groups.Create("readers");

			Assert.Equal("admins", groups["admins"].Name);
			Assert.Equal("editors", groups[1].Name);
			Assert.Null(groups["guests"]);

			groups.Remove("admins");
			Assert.Null(groups["admins"]);
			groups.Remove(0);
			Assert.Null(groups["editors"]);
			Assert.Equal("readers", groups[0].Name);

			groups.Clear();
			Assert.Null(groups[0]);
		}

		[Fact]
		public void QuotesAreDroppedFromNamesWhenStoredAndLookedUp()
		{
			UserList users = NewUserList();
			User user = users.Create("O'Neil");
			// The quote is dropped on create and again on lookup, so "O'Neil" is stored as "ONeil"
			// and is still found by its quoted form.
			Assert.Equal("ONeil", user.Login);
			Assert.Equal("ONeil", users["O'Neil"].Login);

			user.GroupList.Create("ann's \"team\"");
			Assert.Equal("anns team", user.GroupList["ann's \"team\""].Name);
		}
	}
}
