/*
 * Runs the main window of an image viewer: it picks a starting folder, builds that folder's image
 * list and puts an image view and a controller into the base grid. A file path given on the
 * command line is written into the settings by startup_commandLine, and setCurrentDirPath reads it
 * back, so the first must run before the second. Overlays (thumbnail panel, sort and edit
 * selectors, information panels) are added to the same grid and held in fields where null means
 * closed; the switch methods toggle them and close conflicting ones first. key_down picks an
 * action by which overlay is open. Per-image zoom, rotation and offset are kept in stateList while
 * the window lives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.IO;

using beautiful_flower.system;
using beautiful_flower.structure;
using beautiful_flower.module;
using beautiful_flower.widget;
using beautiful_flower.dialog;

namespace beautiful_flower
{
	public partial class MainWindow : Window
	{
		ThumbnailPanel thumbnailPanel = null;
		ImageView imageView = null;
		Controller controller = null;
		string current_dirpath = null;
		string current_filepath = null;
		List<string> fileList = null;
		ImageInformation imageInformation = null;
		ThumbnailInformation thumbnailInformation = null;
		SelectorSort selectorSort = null;
		SelectorEdit selectorEdit = null;
		/// <summary>
		/// Remembered view state per image path; setState adds only non-default states and getState
		/// falls back to a fresh State.
		/// </summary>
		List<State> stateList = new List<State>();
		double mousewheel_scale = 0.0;

		public MainWindow()
		{
			InitializeComponent();

			// Read once here and changed later only through setMouseWheelScale.
			this.mousewheel_scale = new ConfigManager().getMouseWheelScale(); // Settingsから ホイールイベント時の拡大率を取得
			// A valid command-line file also sets current_filepath, which ImageView receives
			// below; otherwise that field stays null.
			startup_commandLine(); //コマンドラインから 画像ファイルパスを取得して

			// When this fails, Close() has already been requested, so returning skips building
			// views and attaching handlers.
			if(!setCurrentDirPath()) return; //ディレクトリパスを取得して画像リストを作る

			setSize_and_location();	//Settingsからウィンドウサイズと位置を取得して設定

			imageView = new ImageView(this, this.current_filepath); // 画像ビューをセットする
			this.@base.Children.Add(this.imageView);

			this.@base.Background = new ConfigManager().getBackgroundARGB().getBrush();// 背景色の設定

			this.controller = new Controller(this); // コントローラーをセットする
			this.@base.Children.Add(this.controller);
			if(!new ConfigManager().getVisibleController())this.controller.Visibility = Visibility.Collapsed; // Settingsからコントローラーの可視不可視を取得して設定

			// For example, when no file was given or the file cannot be decoded, the window opens
			// on the thumbnails instead of an empty view.
			if(!imageView.isBitmap())this.switchThumbnailPanel(); // 画像を表示できない場合はサムネイルを表示

			// Handlers are attached last, so input is only handled once imageView and controller
			// exist.
			this.KeyDown += new KeyEventHandler(this.key_down);
			this.MouseWheel += new MouseWheelEventHandler(this.mouseWheel);
			this.Closing += new CancelEventHandler(this.window_closing);
			this.SizeChanged += new SizeChangedEventHandler(this.window_size_changed);
		}


		/// <summary>
		/// Zero values act as "no saved geometry". window_closing stores zeros whenever the window
		/// was not in the Normal state. A window closed while maximized therefore reopens centered
		/// and maximized. A window saved with X exactly 0 is also centered.
		/// </summary>
		private void setSize_and_location()
		{
			ConfigManager config = new ConfigManager();

			Point point = config.getWindowPosition();

			if(point.X == 0 || point.Y == 0)
			{
				this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}
			else
			{
				this.Left = point.X;
				this.Top = point.Y;
			}


			Size size = config.getWindowSize();

			if(size.Width== 0 || size.Height == 0)
			{
				this.WindowState = WindowState.Maximized;
			}
			else
			{
				this.Width = size.Width;
				this.Height = size.Height;
			}

		}

		private void startup_commandLine()
		{
			string[] args = Environment.GetCommandLineArgs();// コマンドライン引数を取得 args[0]は自身の実行プログラムファイルパス

			// Only exactly one argument is used, because args[0] is the program itself; with none
			// or several the saved folder stays in effect.
			if(args.Length != 2)return;

			string path = args[1];

			if(!Module_.isFile(path))return;

			// A file with an unlisted extension is ignored, leaving the saved folder unchanged.
			if(!Module_.isExtention(path))return;

			string dirpath = Path.GetDirectoryName(path);

			// Writing the folder to the settings lets setCurrentDirPath pick it up as if it had
			// been saved by a previous run.
			new ConfigManager().setCurrentDirPath(dirpath);

			this.current_filepath = path;
		}

		/// <summary>
		/// Returns false only when no image could be found and the user cancelled the file dialog.
		/// On true, current_dirpath and fileList are set, and fileList may still be empty if the
		/// chosen file's folder yields no listed extensions.
		/// </summary>
		private bool setCurrentDirPath()
		{

			this.current_dirpath = new ConfigManager().getCurrentDirPath();// Settingsからディレクトリパスを取得 コマンドラインで既にセットされている場合はこれを使う

			if(!Module_.isDir(current_dirpath))  // 存在しない場合は マイピクチャフォルダを取得
			{
				// Falls back to the user's Pictures folder when the saved folder is missing or
				// empty.
				this.current_dirpath = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
			}

			this.fileList = Module_.getImageFileList(this.current_dirpath); //ディレクトリ内の画像ファイルパスのリストを作る

			if(this.fileList.Count == 0)                               // 画像ファイルがひとつもない場合はファイルを選択させて終了を試みる
			{
				string path = this.openFileDialog();

				if(path != null)
				{
					this.current_filepath = path;

					// The chosen file's folder replaces the current one, so the list is rebuilt
					// from there.
					this.current_dirpath = Path.GetDirectoryName(this.current_filepath);

					this.fileList = Module_.getImageFileList(this.current_dirpath);
				}
				else
				{
					Close();

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Assigns default values to the in-memory settings. Zero window geometry makes
		/// setSize_and_location center and maximize the window on the next start.
		/// </summary>
		public void clearSettings()
		{
			Properties.Settings.Default.window_x = 0;
			Properties.Settings.Default.window_y = 0;
			Properties.Settings.Default.window_width = 0;
			Properties.Settings.Default.window_height = 0;
			Properties.Settings.Default.current_dirpath = "";
			Properties.Settings.Default.sort_condition = 0;
			Properties.Settings.Default.editor_path_0 = "C:\\Windows\\System32\\mspaint.exe";
			Properties.Settings.Default.editor_path_1 = "";
			Properties.Settings.Default.editor_path_2 = "";
			Properties.Settings.Default.editor_path_3 = "";
            Properties.Settings.Default.gifanimation_speed = 10000;
            Properties.Settings.Default.backgroundcolor = "255,220,220,220";
			Properties.Settings.Default.mousewheel_scale = 0.3;
			Properties.Settings.Default.controller_color = "50,220,220,220";
		}

		private void window_closing(object sender, CancelEventArgs e)
		{
			ConfigManager config = new ConfigManager();

			// Only a Normal window has meaningful Left, Top, Width and Height; maximized or
			// minimized states save zeros instead.
			if(this.WindowState == WindowState.Normal)
			{
				config.setWindowPosition(this.Left, this.Top);
				config.setWindowSize(this.Width, this.Height);
			}
			else
			{
				config.setWindowPosition(0,0);
				config.setWindowSize(0, 0);
			}

			config.setCurrentDirPath(this.current_dirpath);

			config.setVisibleController(isController());
		}

		//******************************************************************************************************************
		//操作系

		private void key_down(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Space:
				{
					// The sort selector is closed first, because switchThumbnailPanel would remove
					// it without its fade-out.
					if(this.selectorSort != null)
					{
						this.switchSelectorSort();
					}
					this.switchThumbnailPanel();
					break;
				}
				case Key.Right:
				{
					if(isThumbnailPanel())
					{
						this.thumbnailPanel.moveCursor("right");
					}
					else if(this.isKeyDown_ctrl())
					{
						this.imageView.moveRight();
					}
					else
					{
						this.imageView.nextImage();
					}
					break;
				}
				case Key.Left:
				{
					if(isThumbnailPanel())
					{
						this.thumbnailPanel.moveCursor("left");
					}
					else if(this.isKeyDown_ctrl())
					{
						this.imageView.moveLeft();
					}
					else
					{
						this.imageView.prevImage();
					}
					break;
				}
				case Key.Up:
				{
					if(isThumbnailPanel())
					{
						this.thumbnailPanel.moveCursor("up");
					}
					else if(this.isSelectorSort())
					{
						this.selectorSort.up();
					}
					else if(this.isSelectorEdit())
					{
						this.selectorEdit.up();
					}
					else if(this.isKeyDown_ctrl())
					{
						this.imageView.moveUp();
					}
					else if(this.isKeyDown_shift())
					{
						// Shift+Up and Shift+Down use the _ctrl scale variants, while Ctrl+Up and
						// Ctrl+Down move the image.
						this.imageView.scaleUp_ctrl();
					}
					else
					{
						this.imageView.scaleUp();
					}
					break;
				}
				case Key.Down:
				{
					if(isThumbnailPanel())
					{
						this.thumbnailPanel.moveCursor("down");
					}
					else if(this.isSelectorSort())
					{
						this.selectorSort.down();
					}
					else if(this.isSelectorEdit())
					{
						this.selectorEdit.down();
					}
					else if(this.isKeyDown_ctrl())
					{
						this.imageView.moveDown();
					}
					else if(this.isKeyDown_shift())
					{
						this.imageView.scaleDown_ctrl();
					}
					else
					{
						this.imageView.scaleDown();
					}
					break;
				}
				case Key.PageUp:
				{
					if(isThumbnailPanel())this.switchThumbnailPanel();
					if(this.isKeyDown_shift())
					{
						this.imageView.rotateR_wheel();
					}
					else
					{
						this.imageView.rotateR();
					}
					break;
				}
				case Key.PageDown:
				{
					if(isThumbnailPanel())this.switchThumbnailPanel();
					if(this.isKeyDown_shift())
					{
						this.imageView.rotateL_wheel();
					}
					else
					{
						this.imageView.rotateL();
					}
					break;
				}
				case Key.Escape:
				{
					Close();
					break;
				}
				case Key.Home:
				{
					if(isThumbnailPanel())this.switchThumbnailPanel();
					this.imageView.centering();
					break;
				}
				case Key.Enter:
				{
				
					// Enter confirms an open selector before anything else. In the thumbnail panel
					// it opens the image under the cursor. The panel was built from this.fileList,
					// so the cursor index addresses the same list. Saved zoom, rotation and offset
					// are reapplied before the panel closes.
					if(isSelectorSort())
					{
						this.selectorSort.enter();
					}
					else if(isSelectorEdit())
					{
						this.selectorEdit.enter();
					}
					else if(this.isThumbnailPanel())
					{
						int index = this.thumbnailPanel.getSelectCursor().getSelectIndex();

						this.imageView.setImage(this.fileList[index]);
						this.imageView.setTransform(this.getState(this.fileList[index]));

						switchThumbnailPanel();
					}
					break;
				}
				case Key.P:
				{
					if(this.isThumbnailPanel())
						this.switchThumbnailInfomation();
					else
						this.switchImageInformation();
					break;
				}
				case Key.I:
				{
					// Several keys return instead of breaking while thumbnails show, so they do
					// nothing in that mode.
					if(this.isThumbnailPanel())return;

					new InformationWindow().ShowDialog();

					break;
				}
				case Key.R:
				{
					if(this.isThumbnailPanel())this.switchThumbnailPanel();
					this.imageView.centering();
					break;
				}
				case Key.S:
				{
					if(isThumbnailPanel())this.switchThumbnailPanel();
					this.switchSelectorSort();
					break;
				}
				case Key.D1:
				{
					openEditor(0);
					break;
				}
				case Key.D2:
				{
					openEditor(1);
					break;
				}
				case Key.D3:
				{
					openEditor(2);
					break;
				}
				case Key.D4:
				{
					openEditor(3);
					break;
				}
				case Key.A:
				{
					if(isThumbnailPanel())return;

					if(!this.imageView.canAnimation())return;

					new AnimationSpeedWindow(this).ShowDialog();
					break;
				}
				case Key.B:
				{
					if(this.isThumbnailPanel())return;

					// Exact equality means only Ctrl alone selects the controller color.
					// Ctrl+Shift+B, for example, opens the background color window.
					if(Keyboard.Modifiers == ModifierKeys.Control)
						new ColorSettingWindow(this, "controller").ShowDialog();
					else
						new ColorSettingWindow(this, "background").ShowDialog();
					break;
				}
				case Key.C:
				{
					if(isThumbnailPanel())return;
					this.switchController();
					break;
				}
				case Key.H:
				{
					if(isThumbnailPanel())return;
					this.accsess_website();
					break;
				}
				case Key.M:
				{
					if(isThumbnailPanel())return;

					new MouseWheelScaleWindow(this).ShowDialog();
					break;
				}
				case Key.E:
				{
					if(isThumbnailPanel())return;

					if(Keyboard.Modifiers == ModifierKeys.Control)
						this.open_fileexplorer("pictures");
					else
						this.open_fileexplorer("current");
					break;
				}
				case Key.X:
				{
					// Ctrl+X closes like Escape, while X alone does nothing.
					if(this.isKeyDown_ctrl())
					{
						this.Close();
					}
					break;
				}
			}
		}


		/// <summary>
		/// Wheel input is handled here only in the thumbnail panel, one scroll step per event
		/// regardless of Delta size. A Delta of 0 does nothing.
		/// </summary>
		private void mouseWheel(object sender, MouseWheelEventArgs e)
		{
			if(isThumbnailPanel())
			{
				if(e.Delta > 0)
				{
					this.thumbnailPanel.scrollUp();
				}
				else if(e.Delta < 0)
				{
					this.thumbnailPanel.scrollDown();
				}
				return;
			}

		}

		/// <summary>
		/// Bitwise test, so it is also true when other modifiers are held with Ctrl, unlike the
		/// exact comparisons used for B and E.
		/// </summary>
		public bool isKeyDown_ctrl()
		{
			return ((Keyboard.Modifiers & ModifierKeys.Control) != 0);
		}

		public bool isKeyDown_shift()
		{
			return ((Keyboard.Modifiers & ModifierKeys.Shift) != 0);
		}

		private void window_size_changed(object sender, SizeChangedEventArgs e)
		{
			if(this.imageView != null)this.imageView.resize();
		}
		//********************************************************************************************

		public string openFileDialog()
		{
			Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();

			dialog.Title = Properties.Resources.please_select_an_image;
	
			dialog.Filter = Properties.Resources.all_imagefile + " | *.png; *.jpg; *.jpeg; *.gif; *.tif; *.bmp; *ico";

			bool? result = dialog.ShowDialog();

			if(result == true)
			{
				return dialog.FileName;
			}
			else
			{
				return null;
			}
		}

		public ImageView getImageView()
		{
			return imageView;
		}

		public string getDirPath()
		{
			return this.current_dirpath;
		}

		public Grid getBase()
		{
			return @base;
		}

		public List<string> getFileList()
		{
			return this.fileList;
		}

		public void setTitle(string path)
		{
			this.Title = "beautiful flower  -  " + path;
		}

		/// <summary>
		/// Finds the entry by exact, case-sensitive path match and overwrites it, even with default
		/// values. A path with no entry gets one only if the state differs from the default of
		/// scale 1, angle 0 and offset (0,0). For example, setState(p, 1, 0, (0,0)) for a new p
		/// stores nothing, and getState(p) then returns a fresh State.
		/// </summary>
		public void setState(string path, double scale, double angle, Point translate)
		{
			foreach(State state in this.stateList)
			{
				if( state.path.Equals(path))
				{
					state.set(scale, angle, translate);
					return;
				}
			}

			if(scale == 1 && angle == 0 && translate.X == 0 && translate.Y == 0)return;

			this.stateList.Add(new State(path, scale, angle, translate));
		}

		/// <summary>
		/// Linear search over stateList. A path that was never stored yields new State(), which
		/// setTransform receives on Enter in the thumbnail panel.
		/// </summary>
		public State getState(string path)
		{
			foreach(State state in this.stateList)
			{
				if(state.path.Equals(path))
				{
					return state;
				}
			}

			return new State();
		}

		/// <summary>
		/// Replaces fileList with a new list. An open thumbnail panel keeps the list it was created
		/// with.
		/// </summary>
		public void updateFileList()
		{
			this.fileList = Module_.getImageFileList(this.current_dirpath);
		}

		private void switchController()
		{
			// Hiding asks for confirmation first. Answering No leaves the controller visible,
			// while showing needs no confirmation.
			if(this.isController())
			{
				if(MessageBox.Show(Properties.Resources.hide_controller, Properties.Resources.message, MessageBoxButton.YesNo) == MessageBoxResult.No)return;

				new AnimationManager(this).heidden(this.controller);
			}
			else
			{
				new AnimationManager(this).visible(this.controller);
			}
		}

		/// <summary>
		/// Only Visible counts as shown; Hidden and Collapsed both count as hidden, and
		/// window_closing saves this result.
		/// </summary>
		private bool isController()
		{
			if(this.controller.Visibility == Visibility.Visible)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		//*****************************************************
		public void switchImageInformation()
		{
			if(this.isThumbnailPanel())return;

			if(this.isSelectorEdit())this.switchSelectorEdit();
            if(this.isSelectorSort())this.switchSelectorSort();

			string path = this.imageView.getCurrentPath();

			// No panel is opened when the view has no existing file, for example when no image was
			// loaded.
			if(!Module_.isFile(path))return;

			if(this.imageInformation == null)
			{
				this.imageInformation = new ImageInformation(this, path);

				this.@base.Children.Add(this.imageInformation);

				new AnimationManager(this).fadein(this.imageInformation);
			}
			else
			{
				new AnimationManager(this).fadeout_and_remove(this.imageInformation);

				this.imageInformation = null;
			}
		}

		public void switchThumbnailInfomation()
		{
			if(!this.isThumbnailPanel())return;

			if(this.thumbnailInformation == null)
			{
				this.thumbnailInformation = new ThumbnailInformation(this);

				this.@base.Children.Add(this.thumbnailInformation);

				new AnimationManager(this).fadein(this.thumbnailInformation);
			}
			else
			{
				new AnimationManager(this).fadeout_and_remove(this.thumbnailInformation);

				this.thumbnailInformation = null;
			}

		}

		/// <summary>
		/// Same toggle as switchThumbnailInfomation, but a newly opened panel receives the given
		/// path. When a panel is already open, the path is ignored and the panel closes.
		/// </summary>
		public void setThumbnailInformation(string path)
		{
			if(!isThumbnailPanel())return;

			if(this.thumbnailInformation == null)
			{
				this.thumbnailInformation = new ThumbnailInformation(this, path);

				this.@base.Children.Add(this.thumbnailInformation);

				new AnimationManager(this).fadein(this.thumbnailInformation);
			}
			else
			{
				new AnimationManager(this).fadeout_and_remove(this.thumbnailInformation);

				this.thumbnailInformation = null;
			}

		}

		/// <summary>
		/// Removes the panel at once without a fade, for callers that switch to another mode
		/// immediately.
		/// </summary>
		public void closeImageInformation()
		{
			this.@base.Children.Remove(this.imageInformation);

			this.imageInformation = null;
		}

		public bool isImageInformation()
		{
			if(this.imageInformation == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public bool isThumbnailInformation()
		{
			if(this.thumbnailInformation == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Toggles the sort selector while keeping it exclusive with the edit selector and the
		/// image information panel. It does nothing while thumbnails show.
		/// </summary>
		public void switchSelectorSort()
		{
			if(this.isThumbnailPanel())return;

			if(this.isSelectorEdit())this.switchSelectorEdit();
			if(this.isImageInformation())this.switchImageInformation();

			if(this.selectorSort == null)
			{
				this.selectorSort = new SelectorSort(this);

				this.@base.Children.Add(this.selectorSort);

				new AnimationManager(this).fadein(this.selectorSort);
			}
			else
			{
				new AnimationManager(this).fadeout_and_remove(this.selectorSort);

				this.selectorSort = null;
			}
		}

		/// <summary>
		/// Unanimated removal, used when the thumbnail panel opens.
		/// </summary>
		public void closeSelectorSort()
		{
			this.@base.Children.Remove(this.selectorSort);

			this.selectorSort = null;
		}

		public bool isSelectorSort()
		{
			if(this.selectorSort == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Opening closes the selectors and image information without animation. It then stores the
		/// current image's view state so it can be restored when the image is picked again. Closing
		/// fades out the thumbnail information before the panel itself.
		/// </summary>
		public void switchThumbnailPanel()
		{
			if(this.thumbnailPanel == null)
			{
				// An empty list gives no grid: it would have no cell for the cursor.
				if(this.fileList.Count == 0)return;

				this.closeSelectorEdit();
				this.closeSelectorSort();
				this.closeImageInformation();

				if(imageView.isBitmap())
				{
					// Only a displayed bitmap has a view state worth keeping.
					State state = this.imageView.getState();
					this.setState(state.path, state.scale, state.angle, state.translate);
				}

				this.thumbnailPanel = new ThumbnailPanel(this, this.fileList);
				this.@base.Children.Add(this.thumbnailPanel);

				new AnimationManager(this).fadein(this.thumbnailPanel);
			}
			else
			{
				if(this.isThumbnailInformation())
                {
					new AnimationManager(this).fadeout_and_remove(this.thumbnailInformation);
					this.thumbnailInformation = null;
				}

				new AnimationManager(this).fadeout_and_remove(this.thumbnailPanel);
				this.thumbnailPanel = null;
			}
		}

		public bool isThumbnailPanel()
		{
			if(this.thumbnailPanel == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Toggles the edit selector. Like switchSelectorSort, it closes the other two overlays
		/// first and is disabled in the thumbnail panel.
		/// </summary>
		public void switchSelectorEdit()
		{
			if(this.isThumbnailPanel())return;

			if(isSelectorSort())this.switchSelectorSort();
			if(this.isImageInformation())this.switchImageInformation();

			if(this.selectorEdit == null)
			{
				this.selectorEdit = new SelectorEdit(this);

				this.@base.Children.Add(this.selectorEdit);

				new AnimationManager(this).fadein(this.selectorEdit);
			}
			else
			{
				new AnimationManager(this).fadeout_and_remove(this.selectorEdit);

				this.selectorEdit = null;
			}
		}

		public void closeSelectorEdit()
		{
			this.@base.Children.Remove(this.selectorEdit);

			this.selectorEdit = null;
		}

		public bool isSelectorEdit()
		{
			if(this.selectorEdit == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// slotid 0 to 3 matches keys 1 to 4. An empty or missing editor path returns silently. A
		/// missing image file shows an error message. The image path is quoted so paths with spaces
		/// reach the editor as one argument.
		/// </summary>
		public void openEditor(int slotid)
		{
			if(this.isThumbnailPanel())return;

			if(this.isSelectorSort())this.switchSelectorSort();
			if(this.isSelectorEdit())this.switchSelectorEdit();
			if(this.isImageInformation())this.switchImageInformation();

			ConfigManager config = new ConfigManager();

			string editorPath = config.getEdtorPath(slotid);

			if(!Module_.isFile(editorPath))return;

			string imagePath = imageView.getCurrentPath();

			if(!Module_.isFile(imagePath))
			{
				MessageBox.Show(Properties.Resources.error_image_file_not_exist, Properties.Resources.error);
				return;
			}

			Process.Start(editorPath, "\"" + imagePath + "\"");
		}

		public void resetImage()
		{
			this.imageView.resetImage();
		}

		public void setBackground(Argb argb)
		{
			this.@base.Background = argb.getBrush();
		}

		public void setControllerColor(Argb argb)
		{
			this.controller.setBackground(argb);
		}

		public ThumbnailPanel getThumbnailPanel()
		{
			return this.thumbnailPanel;
		}

		public void setMouseWheelScale(double scale)
		{
			this.mousewheel_scale = scale;
		}

		public double getMouseWheelScale()
		{
			return this.mousewheel_scale;
		}

		/// <summary>
		/// Opens the site only after the user confirms; No returns without starting a process.
		/// </summary>
		private void accsess_website()
		{
			if(MessageBox.Show(Properties.Resources.access_website, Properties.Resources.message, MessageBoxButton.YesNo) == MessageBoxResult.No)return;

			Process.Start("https://flower-viewer.example");
		}

		/// <summary>
		/// dist is either "current" for the viewer's folder or "pictures" for the user's Pictures
		/// folder. Any other value does nothing. The path is quoted so folders with spaces open
		/// correctly.
		/// </summary>
		private void open_fileexplorer(string dist)
		{
			switch(dist)
			{
				case "current":
				{
					Process.Start("EXPLORER.EXE", "\"" + this.current_dirpath + "\"");
					break;
				}
				case "pictures":
				{
					string path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
					Process.Start("EXPLORER.EXE", "\"" + path + "\"");
					break;
				}
			}
		}
	}
}
