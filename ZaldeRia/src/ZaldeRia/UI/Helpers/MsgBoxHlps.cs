using System.Windows.Forms;

namespace ZaldeRia.UI.Helpers
{
	/// <summary>
	/// All dialogs take their title from the shared static Caption, which defaults to
	/// "Application". Setting Caption changes the title of every dialog shown afterwards. The
	/// overloads with parms pass the text through string.Format, so literal braces must be doubled,
	/// and a format error is thrown from the call. Errors use the Exclamation icon, information
	/// uses Asterisk, and debug uses Hand. MsgBoxDebug has only the format form. MsgBoxQuestion and
	/// MsgBoxQuestionWarning return true only for Yes. MsgBoxQuestionCancel returns the raw
	/// DialogResult, so callers must handle Cancel themselves.
	/// </summary>
	public class MsgBoxHlps
	{
		//************************
		// Caption
		//************************ 
		public static string Caption
		{
		   get { return s_caption; }
		   set { s_caption = value; }
		}

		// Valuables members
		private static string s_caption = "Application";

		//************************
		// MsgBoxError
		//************************ 
		public static void MsgBoxError(string serrortext)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows error dialog
			// ARGUMENTS:
			//		sErrorText	- responding text
			// RETURN:
			//		void
			//**********************************
			MessageBox.Show(serrortext, s_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		//************************
		// MsgBoxError
		//************************ 
		public static void MsgBoxError(string sformat, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows error dialog
			// ARGUMENTS:
			//		sErrorText	- responding text
			// RETURN:
			//		void
			//**********************************
			MessageBox.Show(string.Format(sformat, parms), s_caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		//************************
		// MsgBoxInfo
		//************************ 
		public static void MsgBoxInfo(string sinfotext)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows informational dialog
			// ARGUMENTS:
			//		sInfoText		- responding text
			// RETURN:
			//		void
			//**********************************
			MessageBox.Show(sinfotext, s_caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		//************************
		// MsgBoxInfo
		//************************ 
		public static void MsgBoxInfo(string sformat, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows informational dialog
			// ARGUMENTS:
			//		sInfoText		- responding text
			// RETURN:
			//		void
			//**********************************
			MessageBox.Show(string.Format(sformat, parms), s_caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		//************************
		// MsgBoxQuestionCancel
		//************************ 
		public static DialogResult MsgBoxQuestionCancel(string stext)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		pressed button
			//**********************************
			return MessageBox.Show(stext, s_caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		//************************
		// MsgBoxQuestionCancel
		//************************ 
		public static DialogResult MsgBoxQuestionCancel(string sformat, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		pressed button
			//**********************************
			return MessageBox.Show(string.Format(sformat, parms), s_caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		//************************
		// MsgBoxQuestion
		//************************ 
		public static bool MsgBoxQuestion(string stext)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		true if Yes pressed
			//**********************************
			return (MessageBox.Show(stext, s_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		//************************
		// MsgBoxQuestion
		//************************ 
		public static bool MsgBoxQuestion(string sformat, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		true if Yes pressed
			//**********************************
			return (MessageBox.Show(string.Format(sformat, parms), s_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		//************************
		// MsgBoxQuestionWarning
		//************************ 
		public static bool MsgBoxQuestionWarning(string stext)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		true if Yes pressed
			//**********************************
			return (MessageBox.Show(stext, s_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
		}

		//************************
		// MsgBoxQuestionWarning
		//************************ 
		public static bool MsgBoxQuestionWarning(string sformat, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows question dialog
			// ARGUMENTS:
			//		sQuestion		- responding text
			// RETURN:
			//		true if Yes pressed
			//**********************************
			return (MessageBox.Show(string.Format(sformat, parms), s_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
		}

		//************************
		// MsgBoxDebug
		//************************ 
		public static void MsgBoxDebug(string stext, params object[] parms)
		{
			//**********************************
			// DESCRIPTION:
			//		Shows debug dialog
			// ARGUMENTS:
			//		sText			- responding text
			// RETURN:
			//		void
			//**********************************
			MessageBox.Show(string.Format(stext, parms), s_caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
