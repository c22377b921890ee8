/*
 * Created on 15-abr-2004
 */
using System;

namespace Fenvavik.MediaManager
{
	/// <summary>
	/// MediaItemRef is an arrow pointing to a media item.
	/// </summary>
	[Serializable]
	public sealed class MediaItemReference : IMediaItemReference
	{
		uint _id;
		string _uid;
		
		/// <summary>
		/// The parameterless constructor leaves the uid null, and the Uid setter also accepts null;
		/// only the other constructor rejects it.
		/// </summary>
		public MediaItemReference()
		{
		}
		
		public MediaItemReference(uint id, string uid)
		{
			if (uid == null)
				throw new ArgumentNullException("uid");
			_id = id;
			_uid = uid;
		}
		
		
		/// <summary>
		/// Hashing uses only the uid, matching Equals; a null uid hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			if (_uid == null)
				return 0;
			return _uid.GetHashCode();
		}
		
		/// <summary>
		/// Uids are compared ordinally, and a MediaItem is accepted through its Uid. A null or
		/// empty uid on either side gives false, so such a reference equals nothing, itself
		/// included.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			if (obj is MediaItemReference) {
				MediaItemReference other = (MediaItemReference)obj;
				
				if (_uid == null || other._uid == null)
					return false;
				
				if (_uid.Length < 1 || other._uid.Length < 1)
					return false;
				
				return (0 == string.CompareOrdinal(_uid, other._uid));
			}
			else if (obj is MediaItem) {
				MediaItem other = (MediaItem)obj;
				
				if (_uid == null || other.Uid == null)
					return false;
				
				if (_uid.Length < 1 || other.Uid.Length < 1)
					return false;
				
				return (0 == string.CompareOrdinal(_uid, other.Uid));
			}
			
			return false;
		}
		
		public override string ToString()
		{
			if (_uid == null)
				return string.Empty;
			else
				return _uid;
		}
		
		
		public uint Id {
			get { return _id; }
			set { _id = value; }
		}
		
		public string Uid {
			get { return _uid; }
			set { _uid = value; }
		}
	}
}
