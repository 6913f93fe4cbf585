/*
 * Serializable descriptors for a two-level set of tasks. A TaskGroup has a name, an id, two
 * optional images and a list of Task entries. Each Task also carries an executor name and a
 * non-serialized executor reference. TaskConfig filters both levels by ID.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class TaskGroup
	{
		private string name = "";

		private Image smallImage = null;
		private Image largeImage = null;
		private int id = -1;
		/// <summary>
		/// TaskList always starts empty. Null images leave their fields null, so the null checks
		/// change nothing.
		/// </summary>
		public TaskGroup (string name, Image smallImage, Image largeImage, int id)
		{
			TaskList = new ArrayList ();
			this.name = name;
			this.id = id;
			if (smallImage != null)
			{
				this.smallImage = smallImage;
			}
			if (largeImage != null)
			{
				this.largeImage = largeImage;
			}
		}

		#region public - members
		/// <summary>
		/// A public, mutable list of Task objects. TaskConfig removes entries from it by ID.
		/// </summary>
		public ArrayList TaskList = null;

		public Image SmallImage
		{
			get
			{
				return smallImage;
			}
			set
			{
				smallImage = value;
			}
		}

		public Image LargeImage
		{
			get
			{
				return largeImage;
			}
			set
			{
				largeImage = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		public int ID
		{
			get 
			{
				return id;
			}
			set 
			{
				id = value;
			}
		}
		#endregion 
	}

	[Serializable]
	public class Task
	{
		/// <summary>
		/// Not serialized, so it is null after deserialization until it is assigned again.
		/// </summary>
		[NonSerialized]
		public Pribeza.Quest2.CommonLibrary.Classes.ITaskExecutor iTaskExecutor;
		
		private string name = "";
		private string executorName = "";
		private int id = -1;
		private Image smallImage = null;
		private Image largeImage = null;

		/// <summary>
		/// The constructor does not set iTaskExecutor, so it stays null here.
		/// </summary>
		public Task (string name, string executorName, Image smallImage, Image largeImage, int id)
		{	
			this.name = name;
			this.id = id;
			this.executorName = executorName;
			// A null image leaves the field at its null default.
			if (smallImage != null)
			{
				this.smallImage = smallImage;
			}
			if (largeImage != null)
			{
				this.largeImage = largeImage;
			}
		}
		
		public int ID
		{
			get 
			{
				return id;
			}
			set 
			{
				id = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string ExecutorName
		{
			get
			{
				return executorName;
			}
			set
			{
				executorName = value;
			}
		}

		public Image SmallImage
		{
			get
			{
				return smallImage;
			}
			set
			{
				smallImage = value;
			}
		}

		public Image LargeImage
		{
			get
			{
				return largeImage;
			}
			set
			{
				largeImage = value;
			}
		}
	}
}
