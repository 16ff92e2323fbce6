using System.Collections.Generic;
using Common.Settings;

namespace Battle.Data
{
	/// <summary>
	/// A buffer on a unit; its kind and type come from the Buffer table row for Id.
	/// </summary>
	public class BDBaseBuffer
	{
		private BDBaseBuffer(int id)
		{
			this.Id = id;
		}

		public static BDBaseBuffer Create(int bufferId, IBDActionObj owner, int lifeTime)
		{
			return new BDBaseBuffer(bufferId);
		}

		public int Id { get; private set; }

		public BufferKind Kind
		{
			get { return PBSettingsV3.Battle.Buffer[this.Id].Kind; }
		}

		public BufferType Type
		{
			get { return PBSettingsV3.Battle.Buffer[this.Id].Type; }
		}
	}

	/// <summary>
	/// The buffers a unit carries.
	/// </summary>
	public class BDBuffers
	{
		private List<BDBaseBuffer> _buffers = new List<BDBaseBuffer>();

		public List<BDBaseBuffer> GetBuffers(int id)
		{
			return _buffers.FindAll(x => x.Id == id);
		}

		/// <summary>
		/// filterType is a BufferKind, filterSubType a BufferType; a sub type of 0 takes every type.
		/// </summary>
		public List<BDBaseBuffer> GetBuffers(int filterType, int filterSubType)
		{
			return _buffers.FindAll(x => x.Kind == (BufferKind)filterType && (filterSubType == 0 || x.Type == (BufferType)filterSubType));
		}

		public bool HasBuffer(BufferType type)
		{
			return _buffers.Exists(x => x.Type == type);
		}

		public void AddBuffers(List<BDBaseBuffer> buffers)
		{
			_buffers.AddRange(buffers);
		}

		public void RemoveBuffers(List<BDBaseBuffer> buffers)
		{
			_buffers.RemoveAll(buffers.Contains);
		}

		public void Clear()
		{
			_buffers.Clear();
		}
	}
}
