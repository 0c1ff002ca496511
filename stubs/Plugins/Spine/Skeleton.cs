// Stand-in for the Spine runtime's Spine.Skeleton, Slot, SlotData, Skin and Attachment: they only hold
// the values the game sets (slot alpha, attachment, skin name). Nothing is rendered or animated.
using System.Collections.Generic;

namespace Spine
{
	public class Skeleton
	{
		readonly List<Slot> m_Slots = new List<Slot>();

		public Skeleton(Skin skin)
		{
			Skin = skin;
		}

		public Skin Skin { get; set; }

		public List<Slot> Slots { get { return m_Slots; } }

		/// <summary>The slot of that name. The stand-in has no skeleton data to read slots from, so a slot
		/// is created the first time it is looked up and kept from then on.</summary>
		public Slot FindSlot(string slotName)
		{
			foreach (Slot slot in m_Slots) {
				if (slot.Data.Name == slotName)
					return slot;
			}
			Slot created = new Slot(new SlotData(slotName));
			m_Slots.Add(created);
			return created;
		}
	}

	public class Slot
	{
		public Slot(SlotData data)
		{
			Data = data;
			a = 1f;
		}

		public SlotData Data { get; private set; }

		/// <summary>Alpha of the slot's colour.</summary>
		public float a;

		public Attachment Attachment { get; set; }
	}

	public class SlotData
	{
		public SlotData(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class Skin
	{
		public Skin(string name)
		{
			this.name = name;
		}

		public string name;
	}

	public class Attachment
	{
	}
}
