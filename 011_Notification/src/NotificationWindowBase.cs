/*
 * The popup list window that the TM and DM notification windows derive from. Under a heading it
 * lists the notified dictations in the configured columns, painting High priority rows in the
 * highlight colour, and closes itself after AutoCloseTime. A double click on the list starts the
 * client application; a running client is started again, and its own second start brings its
 * window up. The window size and the column widths come from the window options and are written
 * back to them when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DSS.DictationLib;
using DSS.DssFormat;

namespace Notification
{
	/// <summary>
	/// 通知ウィンドウの基底クラス
	/// </summary>
	internal abstract class NotificationWindowBase : Form
	{
		/// <summary>
		/// Size used while the options hold none.
		/// </summary>
		private static readonly Size DefaultWindowSize = new Size(480, 200);
		private const int DefaultColumnWidth = 100;
		/// <summary>
		/// Glossary ids of the column titles in ColumnItem order; a column that the Dictation Module's
		/// list shows as well has its id there.
		/// </summary>
		private static readonly int[] ColumnTitleIds =
		{
			5006, 5002, 5003, 5004, 5011, 5012, 5013, 5014, 5015, 5016, 5017, 5018, 5019, 5020, 5021, 5022, 5023, 5024, 5025, 5026, 5010, 5027
		};

		private OptionManagement.UsrWcNotificationWindow windowOption;
		private PictureBox pictureBoxIcon = new PictureBox();
		private Label labelMessage = new Label();
		private PictureBox pictureBoxClose = new PictureBox();
		private PictureBox pictureBoxGrip = new PictureBox();
		private ListView listViewDictation = new ListView();
		private Timer timerAutoClose = new Timer();
		private Point gripStartCursor;
		private Size gripStartSize;
		private Color highPriorityColor = Color.LightSalmon;
		private List<ColumnItem> displayColumn = new List<ColumnItem>();
		private List<NotifyDictation> dictationList = new List<NotifyDictation>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="windowOption">ウィンドウ情報 (サイズ・カラム幅)</param>
		protected NotificationWindowBase(OptionManagement.UsrWcNotificationWindow windowOption)
		{
			this.windowOption = windowOption;

			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.StartPosition = FormStartPosition.Manual;
			this.MinimumSize = new Size(200, 100);
			this.Size = DefaultWindowSize;
			if (windowOption != null && IsStoredValue(windowOption.WindowDetailWidth) && IsStoredValue(windowOption.WindowDetailHeight))
			{
				this.Size = new Size((int)windowOption.WindowDetailWidth, (int)windowOption.WindowDetailHeight);
			}

			// 見出し
			Panel header = new Panel();
			header.Dock = DockStyle.Top;
			header.Size = new Size(this.ClientSize.Width, 40);
			header.BackgroundImage = global::Notification.Properties.Resources.imageNotification;
			header.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBoxIcon.SetBounds(4, 4, 32, 32);
			this.pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
			this.labelMessage.SetBounds(40, 0, this.ClientSize.Width - 64, 40);
			this.labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
			this.labelMessage.Text = this.GetLabelMessage();
			this.pictureBoxClose.SetBounds(this.ClientSize.Width - 20, 4, 16, 16);
			this.pictureBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pictureBoxClose.Image = global::Notification.Properties.Resources.imageClose;
			this.pictureBoxClose.Click += delegate { this.Close(); };
			header.Controls.AddRange(new Control[] { this.pictureBoxIcon, this.labelMessage, this.pictureBoxClose });

			// 口述リスト
			this.listViewDictation.Dock = DockStyle.Fill;
			this.listViewDictation.View = View.Details;
			this.listViewDictation.FullRowSelect = true;
			this.listViewDictation.MultiSelect = false;
			this.listViewDictation.DoubleClick += delegate { this.OpenClientApplication(); };

			// サイズ変更グリップ
			this.pictureBoxGrip.SetBounds(this.ClientSize.Width - 12, this.ClientSize.Height - 12, 12, 12);
			this.pictureBoxGrip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.pictureBoxGrip.Image = global::Notification.Properties.Resources.imageGrip;
			this.pictureBoxGrip.Cursor = Cursors.SizeNWSE;
			this.pictureBoxGrip.MouseDown += delegate
			{
				this.gripStartCursor = Cursor.Position;
				this.gripStartSize = this.Size;
			};
			this.pictureBoxGrip.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					this.Size = new Size(this.gripStartSize.Width + Cursor.Position.X - this.gripStartCursor.X,
										 this.gripStartSize.Height + Cursor.Position.Y - this.gripStartCursor.Y);
				}
			};

			// The last added control docks first, so the header takes the top and the list the rest;
			// the grip, added first, stays above the list.
			this.Controls.Add(this.pictureBoxGrip);
			this.Controls.Add(this.listViewDictation);
			this.Controls.Add(header);

			this.timerAutoClose.Tick += delegate
			{
				this.timerAutoClose.Stop();
				this.Close();
			};
		}

		#region 派生クラスで実装
		protected abstract string GetStringDynamically(int id);
		protected abstract string GetLabelMessage();
		protected abstract string GetClientApplicationPath();
		protected abstract DSS.WorkflowLib.ExecuteAuthorize GetAuthorize();
		protected abstract void SaveWindowOption(OptionManagement.UsrWcNotificationWindow windowOption);
		#endregion

		#region プロパティ
		/// <summary>
		/// 見出しのアイコン
		/// </summary>
		internal Image PictureBoxIconImage
		{
			set { this.pictureBoxIcon.Image = value; }
		}

		/// <summary>
		/// 自動で閉じるまでの時間 (ms、0 は閉じない)。設定した時から数える
		/// </summary>
		internal int AutoCloseTime
		{
			set
			{
				this.timerAutoClose.Stop();
				if (value > 0)
				{
					this.timerAutoClose.Interval = value;
					this.timerAutoClose.Start();
				}
			}
		}

		/// <summary>
		/// 優先度「高」の行の色
		/// </summary>
		internal Color HighPriorityColor
		{
			set
			{
				this.highPriorityColor = value;
				this.RefreshList();
			}
		}

		/// <summary>
		/// 表示するカラム (表示順)
		/// </summary>
		internal List<ColumnItem> DisplayColumn
		{
			set
			{
				// Widths the user set in this window are kept for the columns built anew.
				this.StoreColumnWidths();
				this.displayColumn = value ?? new List<ColumnItem>();
				this.listViewDictation.Columns.Clear();
				foreach (ColumnItem column in this.displayColumn)
				{
					uint width = 0;
					PropertyInfo widthProperty = GetColumnWidthProperty(column);
					if (this.windowOption != null && widthProperty != null)
					{
						width = (uint)widthProperty.GetValue(this.windowOption, null);
					}
					this.listViewDictation.Columns.Add(this.GetStringDynamically(ColumnTitleIds[(int)column]), IsStoredValue(width) ? (int)width : DefaultColumnWidth);
				}
				this.RefreshList();
			}
		}

		/// <summary>
		/// 表示する口述 (表示順)
		/// </summary>
		internal List<NotifyDictation> DictationList
		{
			get { return this.dictationList; }
			set
			{
				this.dictationList = value ?? new List<NotifyDictation>();
				this.RefreshList();
			}
		}
		#endregion

		#region 表示位置
		/// <summary>
		/// 作業領域の右下に置く
		/// </summary>
		internal void SetDisplayInformation()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
		}

		/// <summary>
		/// もう一方の通知ウィンドウの上 (上に入らなければ下) に置く
		/// </summary>
		/// <param name="otherTop">もう一方のウィンドウの上端</param>
		/// <param name="otherHeight">もう一方のウィンドウの高さ</param>
		internal void SetDisplayInformation(int otherTop, int otherHeight)
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			int top = otherTop - this.Height;
			if (top < area.Top)
			{
				top = otherTop + otherHeight;
			}
			this.Location = new Point(area.Right - this.Width, top);
		}
		#endregion

		#region 内部処理
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			this.timerAutoClose.Stop();
			try
			{
				if (this.windowOption != null)
				{
					this.windowOption.WindowDetailWidth = (uint)this.Width;
					this.windowOption.WindowDetailHeight = (uint)this.Height;
					this.StoreColumnWidths();
					this.SaveWindowOption(this.windowOption);
				}
			}
			catch (Exception ex)
			{
				OutLog.Error(MethodBase.GetCurrentMethod(), "ウィンドウ情報の保存", ex);
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// クライアント側アプリケーションを起動する
		/// </summary>
		private void OpenClientApplication()
		{
			string path = this.GetClientApplicationPath();
			if (string.IsNullOrEmpty(path))
			{
				return;
			}

			// The client's lock is free while it is not running; it is let go again at once so
			// that the client can take it.
			DSS.WorkflowLib.ExecuteAuthorize authorize = this.GetAuthorize();
			OutLog.Info(MethodBase.GetCurrentMethod(), "{0} (running: {1})", path, authorize == null);
			if (authorize != null)
			{
				authorize.Dispose();
			}

			try
			{
				Process.Start(path);
				this.Close();
			}
			catch (Exception ex)
			{
				OutLog.Error(MethodBase.GetCurrentMethod(), path, ex);
			}
		}

		/// <summary>
		/// 現在のカラム幅をウィンドウ情報に書く
		/// </summary>
		private void StoreColumnWidths()
		{
			if (this.windowOption == null)
			{
				return;
			}
			for (int i = 0; i < this.listViewDictation.Columns.Count && i < this.displayColumn.Count; i++)
			{
				PropertyInfo widthProperty = GetColumnWidthProperty(this.displayColumn[i]);
				if (widthProperty != null)
				{
					widthProperty.SetValue(this.windowOption, (uint)this.listViewDictation.Columns[i].Width, null);
				}
			}
		}

		/// <summary>
		/// リストの再表示
		/// </summary>
		private void RefreshList()
		{
			this.listViewDictation.BeginUpdate();
			this.listViewDictation.Items.Clear();
			foreach (NotifyDictation item in this.dictationList)
			{
				ListViewItem row = new ListViewItem();
				for (int i = 0; i < this.displayColumn.Count; i++)
				{
					string text = GetColumnText(item, this.displayColumn[i]) ?? string.Empty;
					if (i == 0)
					{
						row.Text = text;
					}
					else
					{
						row.SubItems.Add(text);
					}
				}
				if (item.Dictation.PriorityStatus == DssPriorityStatus.High)
				{
					row.BackColor = this.highPriorityColor;
				}
				row.Tag = item;
				this.listViewDictation.Items.Add(row);
			}
			this.listViewDictation.EndUpdate();
		}

		/// <summary>
		/// カラムに表示する文字列
		/// </summary>
		private static string GetColumnText(NotifyDictation item, ColumnItem column)
		{
			DictationReference dictation = item.Dictation;
			switch (column)
			{
				case ColumnItem.PriorityLevel:			return dictation.PriorityStatus.ToString();
				case ColumnItem.FileName:				return dictation.FileName;
				case ColumnItem.AuthorID:				return dictation.AuthorID;
				case ColumnItem.WorkTypeID:				return dictation.WorkTypeID;
				case ColumnItem.Folder:					return item.Folder.Name;
				case ColumnItem.Received:				return GetDateText(dictation.Received);
				case ColumnItem.Sender:					return dictation.Sender;
				case ColumnItem.Transcriptionist:		return dictation.Transcriptionist;
				case ColumnItem.TranscriptionCompleted:	return GetDateText(dictation.TranscriptionCompleted);
				case ColumnItem.Document:				return dictation.Document;
				case ColumnItem.Comment:				return dictation.Comment;
				case ColumnItem.SentDate:				return GetDateText(dictation.SentDate);
				default:
					// OptionItem01 to OptionItem10
					int index = column - ColumnItem.OptionItem01;
					return (dictation.OptionItem != null && index < dictation.OptionItem.Length) ? dictation.OptionItem[index] : string.Empty;
			}
		}

		private static string GetDateText(DateTime date)
		{
			return (date == DateTime.MinValue) ? string.Empty : date.ToString("g");
		}

		/// <summary>
		/// カラム幅を持つウィンドウ情報のプロパティ: AuthorID -> ColumnWidthAuthorId, OptionItem01 -> ColumnWidthOptionItem1
		/// </summary>
		private static PropertyInfo GetColumnWidthProperty(ColumnItem column)
		{
			return typeof(OptionManagement.UsrWcNotificationWindow).GetProperty("ColumnWidth" + column.ToString().Replace("Item0", "Item"),
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		}

		/// <summary>
		/// An option value that is missing reads as int.MaxValue, and 0 means unset.
		/// </summary>
		private static bool IsStoredValue(uint value)
		{
			return value > 0 && value < int.MaxValue;
		}
		#endregion
	}
}
