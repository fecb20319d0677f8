/*
 * Keeps one dialog's strings in 34 public fields: two check boxes, 31 labels and Text, all null in
 * a default instance.
 */
namespace BizDraw
{
	public struct RTCDISForm
	{
		public string checkBox1;
		public string label2;
		public string label12;
		public string label18;
		/// <summary>
		/// Label numbers run out of order here (18, 28, 29, 26, 27 and so on), so a field's place
		/// says nothing about its number.
		/// </summary>
		public string label28;
		public string label29;
		public string label26;
		public string label27;
		public string label24;
		public string label23;
		public string label25;
		public string label22;
		public string label20;
		public string label21;
		public string label19;
		public string label8;
		public string label32;
		public string label33;
		public string label30;
		public string label31;
		public string label6;
		public string label7;
		public string label14;
		public string label13;
		public string label10;
		public string label9;
		public string label1;
		public string label4;
		public string label11;
		public string label15;
		public string label3;
		public string label16;
		public string Text;
		public string checkBox2;
	}
}
