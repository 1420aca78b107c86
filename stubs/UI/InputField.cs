// Stand-in for Unity UI's InputField (UnityEngine.UI): the typed text kept on the component; the
// start program's `type` command and tests set it. Nothing is drawn.
namespace UnityEngine.UI
{
	public class InputField : Selectable
	{
		private string m_Text = string.Empty;

		public string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}
	}
}
