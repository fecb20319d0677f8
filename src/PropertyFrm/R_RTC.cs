/*
 * An empty dialog form titled "R_RTC" with no controls or behaviour of its own. The constructor
 * only runs the designer setup, and Dispose releases the designer's component container before the
 * base form cleans up.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BizDraw.PropertyFrm
{
	/// <summary>
	/// R_RTC 的摘要说明。
	/// </summary>
	public class R_RTC : System.Windows.Forms.Form
	{

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public R_RTC()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "R_RTC";
        }
		#endregion
	}
}
