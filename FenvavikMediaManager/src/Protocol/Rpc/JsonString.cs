/*
 * Forward cursor over a JSON text for a parser: it reads characters one at a time, skips
 * whitespace, takes fixed-length runs and steps back, never moving the index below 0.
 */
namespace Fenvavik.MediaManager.Protocol.Rpc
{
	internal class JsonString
	{
		private string _s;
		private int    _index;

		internal JsonString(string s)
		{
			_s = s;
		}

		internal bool GetNextNonEmptyChar(out char result)
		{
			while (_s.Length > _index) {
				char c = _s[_index++];
				if (!char.IsWhiteSpace(c)) {
					result = c;
					return true;
				}
			}
			result = '\0';
			return false;
		}

		internal bool MoveNext(out char result)
		{
			if (_s.Length > _index) {
				result = _s[_index++];
				return true;
			}
			result = '\0';
			return false;
		}

		internal string MoveNext(int count)
		{
			// When fewer than count characters remain it returns null and leaves the index alone;
			// e.g. from index 1 in "abc", MoveNext(2) returns "bc" and MoveNext(3) returns null.
			if (_s.Length >= _index + count) {
				string moveString = _s.Substring(_index, count);
				_index += count;
				return moveString;
			}
			return null;
		}

		internal void MovePrev()
		{
			if (_index > 0) {
				_index--;
			}
		}

		internal void MovePrev(int count)
		{
			while (_index > 0 && count > 0) {
				_index--;
				count--;
			}
		}

		public override string ToString()
		{
			if (_s.Length > _index) {
				return _s.Substring(_index);
			}
			return string.Empty;
		}

		internal string GetDebugString(string message)
		{
			return message + " (" + _index + "): " + _s;
		}
	}
}
