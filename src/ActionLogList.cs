/*
 * Keeps a typed ArrayList of ActionLog entries capped at 100, dropping the oldest when an Add
 * would exceed that.
 */
using System.Collections;

namespace DupliDelete
{
	internal class ActionLogList: 
	ArrayList
	{
		public ActionLogList()
		{

			this.Capacity = 100;

		}

		public new ActionLog this[int index] 
		{ 
			get { return (ActionLog) base[index]; } 
			set { base[index] = value; } 
		}

		public new int Add(ActionLog value)
		{

			if (this.Count == 100) this.RemoveAt(0);

			return base.Add(value);
            
		}


	}
}
