namespace RenteRio.Diagnostics.Abstraction.Models
{
	/// <summary>
	/// Representes an attachment log class.
	/// </summary>
	public class AttachmentLog
	{
		/// <summary>
		/// Both values are stored as given; neither constructor checks for null or empty text.
		/// </summary>
		public string FileName { get; set; }
		public string Content { get; set; }

		public AttachmentLog() { }

		/// <summary>
		/// Creates a new instance of <see cref="AttachmentLog"/>
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="content"></param>
		public AttachmentLog(string fileName, string content)
		{
			FileName = fileName;
			Content = content;
		}
	}
}
