/*
 * Holds one email attachment's name, media type and optional size, which are read-only from
 * outside the assembly; ToString renders a null Size as empty text, for example "Size=".
 */
using System;
using log4net;

namespace GarbeLix.Data.Email {
	/// <summary>
	/// Attachment class.
	/// </summary>
	/// <threadsafety static="false" instance="false" />
	public class Attachment {
		internal string _Name;
		internal string _MediaType;
		internal int? _Size;

		public string Name { get { return _Name; } }
		public string MediaType { get { return _MediaType; } }
		public int? Size { get { return _Size; } }

		public Attachment(string name, string mediatype, int? size) {
			_Name = name;
			_MediaType = mediatype;
			_Size = size;
		}

		public override string ToString() {
			return String.Format("Attachment: Name={0}, MediaType={1}, Size={2}", Name, MediaType, Size);
		}
	}
}
