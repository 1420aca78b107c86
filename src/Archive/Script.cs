/*
 * Holds a script's name, its absent and present file names and an optional route. BaseManager
 * chooses between the two file names.
 */
namespace Mystic.Archive
{
	public class Script
	{
		public Script(string name, string absentFile, string presentFile = null, string route = null)
		{
			Name = name;
			AbsentFile = absentFile;
			// Without a separate present file, both variants point to the same file.
			if (presentFile == null)
			{
				PresentFile = absentFile;
			}
			else
			{
				PresentFile = presentFile;
			}

			// Route stays null when none is given.
			if (route != null)
			{
				Route = route;
			}
		}

		public string Name 
		{
			get;
			protected set;
		}

		public string AbsentFile 
		{
			get;
			protected set;
		}

		public string PresentFile 
		{
			get;
			protected set;
		}

		public string Route
		{
			get;
			protected set;
		}

		public override string ToString()
		{
			return string.Format("[Script: Name={0}, AbsentFile={1}, PresentFile={2}]", Name, AbsentFile, PresentFile);
		}
	}
}
