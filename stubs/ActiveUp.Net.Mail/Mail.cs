// Stand-in for the ActiveUp mail library: the message our code builds and the SMTP client that sends it,
// handed on to System.Net.Mail. Where the mail goes comes from the settings (see MailSettings).
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace ActiveUp.Mail.Common
{
	public enum SaslMechanism { CramMd5 }

	public class Address
	{
		public Address(string email, string name)
		{
			Email = email;
			Name = name;
		}

		public string Email { get; private set; }
		public string Name { get; private set; }
	}

	public class AddressCollection : List<Address>
	{
		public void Add(string email, string name)
		{
			Add(new Address(email, name));
		}
	}

	public class MimeBody
	{
		public string Text { get; set; }
	}

	/// <summary>Files to attach, by path.</summary>
	public class AttachmentCollection : List<string>
	{
		public void Add(string path, bool generateContentId)
		{
			Add(path);
		}
	}

	public class Message
	{
		public string Subject { get; set; }
		public Address From { get; set; }
		public AddressCollection To { get; } = new AddressCollection();
		public MimeBody BodyText { get; } = new MimeBody();
		public AttachmentCollection Attachments { get; } = new AttachmentCollection();
	}
}

namespace ActiveUp.Mail.Smtp
{
	using ActiveUp.Mail.Common;
	using ActiveUp.Net.Mail;

	public class SmtpClient
	{
		/// <summary>Sends through the SMTP host of the settings (MailSettings.Host) or, with none set, drops
		/// the mail as an .eml file into MailSettings.PickupDirectory; the host our caller names is used only
		/// when the settings say so (MailSettings.UseCallerHost).</summary>
		public static void Send(Message message, string host, string user, string password, SaslMechanism mechanism)
		{
			using (MailMessage mail = new MailMessage())
			{
				mail.From = new MailAddress(message.From.Email, message.From.Name);
				foreach (Address to in message.To)
					mail.To.Add(new MailAddress(to.Email, to.Name));
				mail.Subject = message.Subject;
				mail.Body = message.BodyText.Text;
				foreach (string path in message.Attachments)
					mail.Attachments.Add(new Attachment(path));
				using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient())
				{
					string smtpHost = MailSettings.UseCallerHost ? host : MailSettings.Host;
					if (string.IsNullOrEmpty(smtpHost))
					{
						Directory.CreateDirectory(MailSettings.PickupDirectory);
						client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
						client.PickupDirectoryLocation = MailSettings.PickupDirectory;
					}
					else
					{
						client.Host = smtpHost;
						client.Port = MailSettings.Port;
						client.Credentials = new NetworkCredential(user, password);
					}
					client.Send(mail);
				}
			}
		}
	}
}

namespace ActiveUp.Net.Mail
{
	/// <summary>Where the stand-in sends mail, from the program's appSettings (or the environment):
	/// SmtpHost / SmtpPort, or SmtpPickupDirectory (default: a "mail" folder under the temp folder);
	/// SmtpUseCallerHost=true sends to the host the code names.</summary>
	public static class MailSettings
	{
		public static string Host { get { return Setting("SmtpHost"); } }

		public static int Port
		{
			get { int port; return int.TryParse(Setting("SmtpPort"), out port) ? port : ActiveUp.Net.Smtp.SmtpDefaults.Port; }
		}

		public static bool UseCallerHost { get { return Setting("SmtpUseCallerHost") == "true"; } }

		public static string PickupDirectory
		{
			get { return Setting("SmtpPickupDirectory") ?? Path.Combine(Path.GetTempPath(), "mail"); }
		}

		static string Setting(string name)
		{
			string value = ConfigurationManager.AppSettings[name];
			return string.IsNullOrEmpty(value) ? System.Environment.GetEnvironmentVariable(name) : value;
		}
	}
}

namespace ActiveUp.Net.Smtp
{
	/// <summary>The SMTP side of the stand-in: the client lives in ActiveUp.Mail.Smtp.</summary>
	public static class SmtpDefaults
	{
		public const int Port = 25;
	}
}
