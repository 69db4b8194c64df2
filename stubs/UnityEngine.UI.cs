// Stand-in for Unity's UI (UnityEngine.UI): a Slider's value and a Text that writes "NAME new-text" when its
// text changes.
using System;

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		string shown;

		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown)
				{
					Console.WriteLine(name + " " + value);
				}
				shown = value;
			}
		}
	}
}
