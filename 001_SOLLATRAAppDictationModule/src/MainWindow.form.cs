using System;
using System.Drawing;
using System.Windows.Forms;
using DSS.GUIControlLib;

namespace SOLLATRA.App.DictationModule
{
	public partial class MainWindow : Form
	{
		// ToolStrip
		#region The Code of Toolstrip
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));

			menuStrip1 = new System.Windows.Forms.MenuStrip();
			fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			newDictationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			editDictationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			convertDictationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			importDictationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			exportDictationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			splitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			joinMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			encryptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			decryptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			openDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			associateWithDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			removeAssociationWithDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			editJobDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			changeStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			folderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			newFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			removeFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			renameFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			folderSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			copyToFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			moveToFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			switchToPlaybackControlWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			folderNavigationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			propertyWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			informationWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			toolBarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			standardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			editToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			emailFTPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			voiceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			toolBarCustomizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			statusBarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			playbackControlBarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			gridlinesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			columnToDisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize20MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize18MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize16MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize14MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize12MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize11MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize10MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize9MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize8MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fontSize7MenuItem = new System.Windows.Forms.ToolStripMenuItem();
			sortByMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			filterOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			inlineEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			playMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			playStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fastForwardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			rewindMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			nextIndexMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			previousIndexMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			volumeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			volumeupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			volumedownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			speedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			speedupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			speeddownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toneupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			tonedownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			noiseCancellationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			noiseOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			noiseOneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			noiseTwoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			noiseThreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			insertIndexMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteIndexMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewAllIndexMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			nextVerbalCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			previousVerbalCommentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			dictationInstructionCommentModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			introScanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			voiceRecognitionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			doRealTimeVoiceRecognitionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR1 = new System.Windows.Forms.ToolStripSeparator();
			addToRecognitionQueueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			startRecognitionQueueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			stopRecognitionQueueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			moveToTheTopPositionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR2 = new System.Windows.Forms.ToolStripSeparator();
			requeueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			detailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR3 = new System.Windows.Forms.ToolStripSeparator();
			addToAdaptationDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			adaptAllFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			doVocabularyAdaptationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			doAcousticAdaptationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR4 = new System.Windows.Forms.ToolStripSeparator();
			removeFromTheQueueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			clearTheQueueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR5 = new System.Windows.Forms.ToolStripSeparator();
			checkAllItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			uncheckAllItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR6 = new System.Windows.Forms.ToolStripSeparator();
			voiceRecognitionSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorVR7 = new System.Windows.Forms.ToolStripSeparator();
			addFieldsToTemplateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			submitForEmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			selectSpeakerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pCSpeakerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			minozaDeviceSpeakerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			submitForFTPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			sendAndReceiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			dropDownsendAndReceiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			sendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			receiveStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			hotkeyOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			keyboardSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			oleSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			linkedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			embeddedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripWizardSeparator = new System.Windows.Forms.ToolStripSeparator();
			setupWizardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderAMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderEMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadFolderGMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadSelectedFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			downloadAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			uploadSelectedFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			changeDeviceModeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			changeStorageMedia = new System.Windows.Forms.ToolStripMenuItem();
			syncronizeDateTimeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deviceSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
			helpCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
			helpDictationModule = new System.Windows.Forms.ToolStripMenuItem();
			helpDeviceFirmware = new System.Windows.Forms.ToolStripMenuItem();
			legalNoticeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			trademarksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			thirdPartySoftwareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			aboutDictationModuleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deviceManualDownloadSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			StandardToolbar = new System.Windows.Forms.ToolStrip();
			StandardContext = new System.Windows.Forms.ContextMenuStrip(this.components);
			NewDictationButton = new System.Windows.Forms.ToolStripButton();
			EditDictationButton = new System.Windows.Forms.ToolStripButton();
			ConvertDictationButton = new System.Windows.Forms.ToolStripButton();
			StartVoiceRecognitionButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			ImportDictationButton = new System.Windows.Forms.ToolStripButton();
			ExportDictationButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			SpritButton = new System.Windows.Forms.ToolStripButton();
			JoinButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			EncryptButton = new System.Windows.Forms.ToolStripButton();
			DecryptButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			InsertIndexButton = new System.Windows.Forms.ToolStripButton();
			DeleteIndexButton = new System.Windows.Forms.ToolStripButton();
			ViewAllIndexButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
			ChangeStatusButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			RefreshButton = new System.Windows.Forms.ToolStripButton();
			SwichPlaybackButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
			HotKeyButton = new System.Windows.Forms.ToolStripButton();
			SelectSperkerButton = new System.Windows.Forms.ToolStripButton();
			editToolbar = new System.Windows.Forms.ToolStrip();
			Editcontext = new System.Windows.Forms.ContextMenuStrip(this.components);
			CopyButton = new System.Windows.Forms.ToolStripButton();
			CutButton = new System.Windows.Forms.ToolStripButton();
			PasteButton = new System.Windows.Forms.ToolStripButton();
			DeleteButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
			CopyToFolderButton = new System.Windows.Forms.ToolStripButton();
			MoveToFolderButton = new System.Windows.Forms.ToolStripButton();
			MailToolbar = new System.Windows.Forms.ToolStrip();
			Mailcontext = new System.Windows.Forms.ContextMenuStrip(this.components);
			SubmitEMailSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			SubmitFTPButton = new System.Windows.Forms.ToolStripButton();
			SendRecerveSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			VoiceToolbar = new System.Windows.Forms.ToolStrip();
			Voicecontext = new System.Windows.Forms.ContextMenuStrip(this.components);
			doRealTimeVoiceRecognitionBtn = new System.Windows.Forms.ToolStripButton();
			addToRecognitionQueueBtn = new System.Windows.Forms.ToolStripButton();
			startRecognitionQueueBtn = new System.Windows.Forms.ToolStripButton();
			stopRecognitionQueueBtn = new System.Windows.Forms.ToolStripButton();
			requeueMenuItemBtn = new System.Windows.Forms.ToolStripButton();
			addToAdaptationBtn = new System.Windows.Forms.ToolStripButton();
			adaptAllFilesBtn = new System.Windows.Forms.ToolStripButton();
			doVocabularyAdaptationBtn = new System.Windows.Forms.ToolStripButton();
			doAcousticAdaptationBtn = new System.Windows.Forms.ToolStripButton();
			removeFromTheQueueBtn = new System.Windows.Forms.ToolStripButton();
			clearTheQueueBtn = new System.Windows.Forms.ToolStripButton();
			checkAllItemsBtn = new System.Windows.Forms.ToolStripButton();
			uncheckAllItemsBtn = new System.Windows.Forms.ToolStripButton();
			addFieldsToTemplateBtn = new System.Windows.Forms.ToolStripButton();
			toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			wkaDataField = new WorkArea();
			dmStatusbar = new DSSStatusStrip();
			firstStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			playbackControlPanel = new System.Windows.Forms.ToolStrip();
			_tspiControlPanel = new ToolStripControlPanel();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			saveFileDialog1 = new SaveFileDialog();
			ContentsHelp = new System.Windows.Forms.HelpProvider();
			introscanButton = new System.Windows.Forms.ToolStripButton();
			editJobDataButton = new System.Windows.Forms.ToolStripButton();
			openDocumentButton = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
			JumpToEndMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			JumpToTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			NoiseCancellationLevelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			StopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			associateDocumentButton = new System.Windows.Forms.ToolStripButton();
			removeAssociateDocumentButton = new System.Windows.Forms.ToolStripButton();
			seperretor53 = new System.Windows.Forms.ToolStripSeparator();
			workgroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			changeRepositoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
			changeLicenseServerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			menuStrip1.SuspendLayout();
			StandardToolbar.SuspendLayout();
			editToolbar.SuspendLayout();
			MailToolbar.SuspendLayout();
			toolStripContainer1.ContentPanel.SuspendLayout();
			toolStripContainer1.TopToolStripPanel.SuspendLayout();
			toolStripContainer1.SuspendLayout();
            dmStatusbar.SuspendLayout();
			playbackControlPanel.SuspendLayout();
			SuspendLayout();
			
			splush.StepUpProgress(30);

			// menuStrip1
			// 
			menuStrip1.Items.AddRange(new ToolStripItem[] { fileMenuItem, folderMenuItem, editMenuItem, viewMenuItem, playMenuItem, toolsMenuItem,voiceRecognitionMenuItem, deviceToolStripMenuItem, workgroupMenuItem, helpMenuItem });
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Padding = new Padding(4, 2, 0, 2);
			ContentsHelp.SetShowHelp(menuStrip1,true);
			menuStrip1.Size = new System.Drawing.Size(1015, 24);
			menuStrip1.TabIndex = 0;
			menuStrip1.Text = "menuStrip";

			// FileMenu
			// 
			fileMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ newDictationMenuItem, editDictationMenuItem , convertDictationMenuItem,toolStripSeparator1, importDictationMenuItem, exportDictationMenuItem,  toolStripSeparator2, splitMenuItem, joinMenuItem, toolStripSeparator3, encryptMenuItem, decryptMenuItem, toolStripSeparator5, openDocumentMenuItem, associateWithDocumentMenuItem, removeAssociationWithDocumentMenuItem, toolStripSeparator4, editJobDataMenuItem, changeStatusMenuItem, toolStripSeparator6, exitMenuItem});
			fileMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
			fileMenuItem.Name = "fileMenuItem";
			fileMenuItem.Size = new System.Drawing.Size(12, 20);
			fileMenuItem.DropDownOpened += new System.EventHandler(this.fileMenuItem_Click);
			fileMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// newDictationMenuItem
			// 
			newDictationMenuItem.Name = "newDictationMenuItem";
			newDictationMenuItem.Size = new System.Drawing.Size(133, 22);
			newDictationMenuItem.Click += new System.EventHandler(this.newDictationMenuItem_Click);
			// 
			// editDictationMenuItem
			// 
			editDictationMenuItem.Name = "editDictationMenuItem";
			editDictationMenuItem.Size = new System.Drawing.Size(133, 22);
			editDictationMenuItem.Click += new System.EventHandler(this.EditDictationMenuItem_Click);
			// 
			// convertDictationMenuItem
			//
			convertDictationMenuItem.Name = "convertDictationMenuItem";
			convertDictationMenuItem.Size = new System.Drawing.Size(133, 22);
			convertDictationMenuItem.Click += new System.EventHandler(this.ConvertDictationMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(130, 6);
			// 
			// importDictationMenuItem
			// 
			importDictationMenuItem.Name = "importDictationMenuItem";
			importDictationMenuItem.Size = new System.Drawing.Size(133, 22);
			importDictationMenuItem.Click += new System.EventHandler(this.importDictationMenuItem_Click);
			// 
			// exportDictationMenuItem
			// 
			exportDictationMenuItem.Name = "exportDictationMenuItem";
			exportDictationMenuItem.Size = new System.Drawing.Size(133, 22);
			exportDictationMenuItem.Click += new System.EventHandler(this.exportDictationMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(130, 6);
			// 
			// splitMenuItem
			// 
			splitMenuItem.Name = "splitMenuItem";
			splitMenuItem.Size = new System.Drawing.Size(133, 22);
			splitMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Shift | Keys.S)));
			splitMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+S";
			splitMenuItem.Click += new System.EventHandler(this.splitMenuItem_Click);
			// 
			// joinMenuItem
			// 
			joinMenuItem.Name = "joinMenuItem";
			joinMenuItem.Size = new System.Drawing.Size(133, 22);
			joinMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Shift | Keys.J)));
			joinMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+J";
			joinMenuItem.Click += new System.EventHandler(this.joinMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(130, 6);
			// 
			// encryptMenuItem
			// 
			encryptMenuItem.Name = "encryptMenuItem";
			encryptMenuItem.Size = new System.Drawing.Size(133, 22);
			encryptMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Shift | Keys.E)));
			encryptMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+E";
			encryptMenuItem.Click += new System.EventHandler(this.encryptMenuItem_Click);
			// 
			// decryptMenuItem
			// 
			decryptMenuItem.Name = "decryptMenuItem";
			decryptMenuItem.Size = new System.Drawing.Size(133, 22);
			decryptMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.Shift | Keys.D)));
			decryptMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+D";
			decryptMenuItem.Click += new System.EventHandler(this.decryptMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(130, 6);
			// 
			// openDocumentMenuItem
			// 
			openDocumentMenuItem.Name = "openDocumentMenuItem";
			openDocumentMenuItem.Size = new System.Drawing.Size(133, 22);
			openDocumentMenuItem.Click += new System.EventHandler(this.openDocumentMenuItem_Click);
			// 
			// associateWithDocumentMenuItem
			// 
			associateWithDocumentMenuItem.Name = "associateWithDocumentMenuItem";
			associateWithDocumentMenuItem.Size = new System.Drawing.Size(133, 22);
			associateWithDocumentMenuItem.Click += new System.EventHandler(this.associateWithDocumentMenuItem_Click);
			// 
			// removeAssociationWithDocumentMenuItem
			// 
			removeAssociationWithDocumentMenuItem.Name = "removeAssociationWithDocumentMenuItem";
			removeAssociationWithDocumentMenuItem.Size = new System.Drawing.Size(133, 22);
			removeAssociationWithDocumentMenuItem.Click += new System.EventHandler(this.removeAssociationWithDocumentMenuItem_Click); 
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(130, 6);
			//
			// editJobDataMenuItem
			//
			editJobDataMenuItem.Name = "editJobDataMenuItem";
			editJobDataMenuItem.Size = new System.Drawing.Size(133, 22);
			editJobDataMenuItem.Click += new System.EventHandler(this.editJobDataMenuItem_Click);
			//
			// changeStatusMenuItem
			//
			changeStatusMenuItem.Name = "changeStatusMenuItem";
			changeStatusMenuItem.Size = new System.Drawing.Size(133, 22);
			changeStatusMenuItem.Click += new System.EventHandler(this.changeStatusMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(130, 6);
			// 
			// exitMenuItem
			// 
			exitMenuItem.Name = "exitMenuItem";
			exitMenuItem.Size = new System.Drawing.Size(133, 22);
			exitMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.W)));
			exitMenuItem.ShortcutKeyDisplayString = "Ctrl+W";
			exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);

			// 
			// folderMenuItem
			// 
			folderMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ newFolderMenuItem, addFolderMenuItem, removeFolderMenuItem, renameFolderMenuItem, toolStripSeparator7,folderSettingsMenuItem });
			folderMenuItem.Name = "folderMenuItem";
			folderMenuItem.Size = new System.Drawing.Size(12, 20);
			folderMenuItem.DropDownOpened += new System.EventHandler(this.folderMenuItem_Click);
			folderMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// newFolderMenuItem
			// 
			newFolderMenuItem.Name = "newFolderMenuItem";
			newFolderMenuItem.Size = new System.Drawing.Size(65, 22);
			newFolderMenuItem.Click += new System.EventHandler(this.newFolderMenuItem_Click);
			// 
			// addFolderMenuItem
			// 
			addFolderMenuItem.Name = "addFolderMenuItem";
			addFolderMenuItem.Size = new System.Drawing.Size(65, 22);
			addFolderMenuItem.Click += new System.EventHandler(this.addFolderMenuItem_Click);
			// 
			// removeFolderMenuItem
			// 
			removeFolderMenuItem.Name = "removeFolderMenuItem";
			removeFolderMenuItem.Size = new System.Drawing.Size(65, 22);
			removeFolderMenuItem.Click += new System.EventHandler(this.removeFolderMenuItem_Click);
			// 
			// renameFolderMenuItem
			// 
			renameFolderMenuItem.Name = "renameFolderMenuItem";
			renameFolderMenuItem.Size = new System.Drawing.Size(65, 22);
			renameFolderMenuItem.Click += new System.EventHandler(this.renameFolderMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new System.Drawing.Size(62, 6);
			// 
			// folderSettingMenuItem
			// 
			folderSettingsMenuItem.Name = "folderSettingsMenuItem";
			folderSettingsMenuItem.Size = new System.Drawing.Size(65, 22);
			folderSettingsMenuItem.Click += new System.EventHandler(this.folderSettingsMenuItem_Click);

			// 
			// editMenuItem
			// 
			editMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ cutMenuItem, copyMenuItem, pasteMenuItem, deleteMenuItem, toolStripSeparator8, selectAllMenuItem, toolStripSeparator9, copyToFolderMenuItem, moveToFolderMenuItem });
			editMenuItem.Name = "editMenuItem";
			editMenuItem.Size = new System.Drawing.Size(12, 20);
			editMenuItem.DropDownOpened += new System.EventHandler(this.editMenuItem_Click);
			editMenuItem.DropDownClosed += new System.EventHandler(this.editMenuItem_DropDownClosed);
			// 
			// cutMenuItem
			// 
			cutMenuItem.Name = "cutMenuItem";
			cutMenuItem.Size = new System.Drawing.Size(103, 22);
			cutMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.X)));
			cutMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
			cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
			// 
			// copyMenuItem
			// 
			copyMenuItem.Name = "copyMenuItem";
			copyMenuItem.Size = new System.Drawing.Size(103, 22);
			copyMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
			copyMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
			// 
			// pasteMenuItem
			// 
			pasteMenuItem.Name = "pasteMenuItem";
			pasteMenuItem.Size = new System.Drawing.Size(103, 22);
			pasteMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.V)));
			pasteMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
			pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
			// 
			// deleteMenuItem
			// 
			deleteMenuItem.Name = "deleteMenuItem";
			deleteMenuItem.Size = new System.Drawing.Size(103, 22);
			deleteMenuItem.ShortcutKeyDisplayString = "Ctrl+D";
			deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new System.Drawing.Size(100, 6);
			// 
			// selectAllMenuItem
			// 
			selectAllMenuItem.Name = "selectAllMenuItem";
			selectAllMenuItem.Size = new System.Drawing.Size(103, 22);
			selectAllMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.A)));
			selectAllMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
			selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			toolStripSeparator9.Name = "toolStripSeparator9";
			toolStripSeparator9.Size = new System.Drawing.Size(100, 6);
			// 
			// copyToFolderMenuItem
			// 
			copyToFolderMenuItem.Name = "copyToFolderMenuItem";
			copyToFolderMenuItem.Size = new System.Drawing.Size(103, 22);
			copyToFolderMenuItem.Click += new System.EventHandler(this.copyToFolderMenuItem_Click);
			// 
			// moveToFolderMenuItem
			// 
			moveToFolderMenuItem.Name = "moveToFolderMenuItem";
			moveToFolderMenuItem.Size = new System.Drawing.Size(103, 22);
			moveToFolderMenuItem.Click += new System.EventHandler(this.moveToFolderMenuItem_Click);

			// 
			// viewMenuItem
			// 
            viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { switchToPlaybackControlWindowMenuItem, toolStripSeparator10, folderNavigationMenuItem, propertyWindowMenuItem, informationWindowMenuItem, toolStripSeparator11, toolBarMenuItem, statusBarMenuItem, playbackControlBarMenuItem, gridlinesMenuItem, toolStripSeparator12, columnToDisplayMenuItem,fontSizeMenuItem, sortByMenuItem, filterOnOffMenuItem, inlineEditMenuItem, toolStripSeparator13, refreshMenuItem });
			viewMenuItem.Name = "viewMenuItem";
			viewMenuItem.Size = new System.Drawing.Size(12, 20);
			viewMenuItem.DropDownOpened += new System.EventHandler(this.WindowStatusCatch_DropDown);
			viewMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// switchToPlaybackControlWindowMenuItem
			// 
			switchToPlaybackControlWindowMenuItem.Name = "switchToPlaybackControlWindowMenuItem";
			switchToPlaybackControlWindowMenuItem.Size = new System.Drawing.Size(104, 22);
			switchToPlaybackControlWindowMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.M)));
			switchToPlaybackControlWindowMenuItem.ShortcutKeyDisplayString = "Ctrl+M";
			switchToPlaybackControlWindowMenuItem.Click += new System.EventHandler(this.switchToPlaybackControlWindowMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			toolStripSeparator10.Name = "toolStripSeparator10";
			toolStripSeparator10.Size = new System.Drawing.Size(101, 6);
			// 
			// folderNavigationMenuItem
			// 
			folderNavigationMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			folderNavigationMenuItem.Name = "folderNavigationMenuItem";
			folderNavigationMenuItem.Size = new System.Drawing.Size(104, 22);
			folderNavigationMenuItem.Click += new System.EventHandler(this.folderNavigationMenuItem_Click);
			// 
			// propertyWindowMenuItem
			// 
			propertyWindowMenuItem.Name = "propertyWindowMenuItem";
			propertyWindowMenuItem.Size = new System.Drawing.Size(104, 22);
			propertyWindowMenuItem.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			propertyWindowMenuItem.Click += new System.EventHandler(this.propertyWindowMenuItem_Click);
            // 
            // informationWindowMenuItem
            // 
            informationWindowMenuItem.Name = "informationWindowMenuItem";
            informationWindowMenuItem.Size = new System.Drawing.Size(104, 22);
            informationWindowMenuItem.Click += new System.EventHandler(this.informationWindowMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(101, 6);
			// 
			// toolBarMenuItem
			// 
			toolBarMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ standardMenuItem, editToolbarMenuItem, emailFTPMenuItem, voiceMenuItem, toolStripSeparator14, toolBarCustomizeMenuItem });
			toolBarMenuItem.Name = "toolBarMenuItem";
			toolBarMenuItem.Size = new System.Drawing.Size(104, 22);
			// 
			// standardMenuItem
			// 
			standardMenuItem.Checked = true;
			standardMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			standardMenuItem.Name = "standardMenuItem";
			standardMenuItem.Size = new System.Drawing.Size(65, 22);
			standardMenuItem.Click += new System.EventHandler(this.standardToolbarMenuItem_Click);
			// 
			// editToolbarMenuItem
			// 
			editToolbarMenuItem.Checked = true;
			editToolbarMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			editToolbarMenuItem.Name = "editToolbarMenuItem";
			editToolbarMenuItem.Size = new System.Drawing.Size(65, 22);
			editToolbarMenuItem.Click += new System.EventHandler(this.editToolbarMenuItem_Click);
			// 
			// emailFTPMenuItem
			// 
			emailFTPMenuItem.Checked = true;
			emailFTPMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			emailFTPMenuItem.Name = "emailFTPMenuItem";
			emailFTPMenuItem.Size = new System.Drawing.Size(65, 22);
			emailFTPMenuItem.Click += new System.EventHandler(this.emailFTPToolbarMenuItem_Click);
			// 
			// voiceMenuItem
			// 
			voiceMenuItem.Checked = true;
			voiceMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			voiceMenuItem.Name = "voiceMenuItem";
			voiceMenuItem.Size = new System.Drawing.Size(65, 22);
			voiceMenuItem.Click += new System.EventHandler(this.voiceToolbarMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			toolStripSeparator14.Name = "toolStripSeparator14";
			toolStripSeparator14.Size = new System.Drawing.Size(62, 6);
			// 
			// toolBarCustomizeMenuItem
			// 
			toolBarCustomizeMenuItem.Name = "toolBarCustomizeMenuItem";
			toolBarCustomizeMenuItem.Size = new System.Drawing.Size(65, 22);
			toolBarCustomizeMenuItem.Click += new System.EventHandler(this.toolBarCustomizeMenuItem_Click);
			// 
			// statusBarMenuItem
			// 
			statusBarMenuItem.Name = "statusBarMenuItem";
			statusBarMenuItem.Size = new System.Drawing.Size(104, 22);
			statusBarMenuItem.Click += new System.EventHandler(this.statusBarMenuItem_Click);
			// 
			// playbackControlBarMenuItem
			// 
			playbackControlBarMenuItem.Name = "playbackControlBarMenuItem";
			playbackControlBarMenuItem.Size = new System.Drawing.Size(104, 22);
			playbackControlBarMenuItem.Click += new System.EventHandler(this.playbackControlBarMenuItem_Click);

			// 
			// gridlinesMenuItem
			// 
			gridlinesMenuItem.Name = "gridlinesMenuItem";
			gridlinesMenuItem.Size = new System.Drawing.Size(104, 22);
			gridlinesMenuItem.Click += new System.EventHandler(this.gridlinesMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			toolStripSeparator12.Name = "toolStripSeparator12";
			toolStripSeparator12.Size = new System.Drawing.Size(101, 6);
			// 
			// columnToDisplayMenuItem
			// 
			columnToDisplayMenuItem.Name = "columnToDisplayMenuItem";
			columnToDisplayMenuItem.Size = new System.Drawing.Size(104, 22);
			columnToDisplayMenuItem.Click += new System.EventHandler(this.columnstToDisplayMenuItem_Click);
			// 
			// sortByMenuItem
			// 
			sortByMenuItem.Name = "sortByMenuItem";
			sortByMenuItem.Size = new System.Drawing.Size(104, 22);
			sortByMenuItem.DropDownOpening += new System.EventHandler(this.sortByMenuItem_DropDownOpening);
			// 
			// filterOnOffMenuItem
			// 
			filterOnOffMenuItem.Name = "filterOnOffMenuItem";
			filterOnOffMenuItem.Size = new System.Drawing.Size(104, 22);
			filterOnOffMenuItem.Click += new System.EventHandler(this.filterOnOffMenuItem_Click);
			// 
			// inlineEditMenuItem
			// 
			inlineEditMenuItem.Name = "inlineEditMenuItem";
			inlineEditMenuItem.Size = new System.Drawing.Size(104, 22);
			inlineEditMenuItem.Click += new System.EventHandler(this.inlineEditMenuItem_Click);
			// 
			// fontSizeMenuItem
			// 
			fontSizeMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ 
				fontSize20MenuItem,
				fontSize18MenuItem,
				fontSize16MenuItem,
				fontSize14MenuItem,
				fontSize12MenuItem,
				fontSize11MenuItem,
				fontSize10MenuItem,
				fontSize9MenuItem,
				fontSize8MenuItem,
				fontSize7MenuItem });
			fontSizeMenuItem.Name = "fontMenuItem";
			fontSizeMenuItem.Size = new System.Drawing.Size(104, 22);

			// 
			// fontSize20MenuItem
			// 
			fontSize20MenuItem.Name = "fontSize20MenuItem";
			fontSize20MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize20MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			//
			// fontSize18MenuItem
			//
			fontSize18MenuItem.Name = "fontSize18MenuItem";
			fontSize18MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize18MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			//
			// fontSize16MenuItem
			// 
			fontSize16MenuItem.Name = "fontSize16MenuItem";
			fontSize16MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize16MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			//
			// fontSize14MenuItem
			// 
			fontSize14MenuItem.Name = "fontSize14MenuItem";
			fontSize14MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize14MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize12MenuItem
			// 
			fontSize12MenuItem.Name = "fontSize12MenuItem";
			fontSize12MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize12MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize11MenuItem
			// 
			fontSize11MenuItem.Name = "fontSize11MenuItem";
			fontSize11MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize11MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize10MenuItem
			// 
			fontSize10MenuItem.Name = "fontSize10MenuItem";
			fontSize10MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize10MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize9MenuItem
			// 
			fontSize9MenuItem.Name = "fontSize9MenuItem";
			fontSize9MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize9MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize8MenuItem
			// 
			fontSize8MenuItem.Name = "fontSize8MenuItem";
			fontSize8MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize8MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
			// 
			// fontSize7MenuItem
			// 
			fontSize7MenuItem.Name = "fontSize7MenuItem";
			fontSize7MenuItem.Size = new System.Drawing.Size(104, 22);
			fontSize7MenuItem.Click += new System.EventHandler(this.fontSizeMenuItem_Click);
            // 
			// toolStripSeparator13
			// 
			toolStripSeparator13.Name = "toolStripSeparator13";
			toolStripSeparator13.Size = new System.Drawing.Size(101, 6);
			// 
			// refreshMenuItem
			// 
			refreshMenuItem.Name = "refreshMenuItem";
			refreshMenuItem.Size = new System.Drawing.Size(104, 22);
			refreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			refreshMenuItem.ShortcutKeyDisplayString = "F5";
			refreshMenuItem.Click += new System.EventHandler(this.refreshMenuItem_Click);

			// 
			// playMenuItem
			// 
            playMenuItem.DropDownItems.AddRange(new ToolStripItem[]  { playStopMenuItem, fastForwardMenuItem, rewindMenuItem, nextIndexMarkMenuItem, previousIndexMarkMenuItem, toolStripSeparator15,  volumeMenuItem, speedMenuItem, toneMenuItem, noiseCancellationMenuItem, toolStripSeparator16,  insertIndexMarkMenuItem, deleteIndexMarkMenuItem, viewAllIndexMarkMenuItem, toolStripSeparator17, nextVerbalCommentMenuItem, previousVerbalCommentMenuItem, dictationInstructionCommentModeMenuItem, toolStripSeparator18, introScanMenuItem, JumpToTopMenuItem,JumpToEndMenuItem,NoiseCancellationLevelMenuItem,StopMenuItem});
			playMenuItem.Name = "playMenuItem";
			playMenuItem.Size = new System.Drawing.Size(12, 20);
			playMenuItem.DropDownOpened += new System.EventHandler(playMenuItem_DropDownOpened);
            playMenuItem.DropDownClosed += new System.EventHandler(MenuItem_DropDownClosed);
			// 
			// playStopMenuItem
			// 
			playStopMenuItem.Name = "playStopMenuItem";
			playStopMenuItem.Size = new System.Drawing.Size(89, 22);
			playStopMenuItem.Click += new System.EventHandler(playStopMenuItem_Click);
			// 
			// fastForwardMenuItem
			// 
			fastForwardMenuItem.Name = "fastForwardMenuItem";
			fastForwardMenuItem.Size = new System.Drawing.Size(89, 22);
			fastForwardMenuItem.Click += new System.EventHandler(fastForwardMenuItem_Click);
			// 
			// rewindMenuItem
			// 
			rewindMenuItem.Name = "rewindMenuItem";
			rewindMenuItem.Size = new System.Drawing.Size(89, 22);
			rewindMenuItem.Click += new System.EventHandler(rewindMenuItem_Click);
			// 
			// nextIndexMarkMenuItem
			// 
			nextIndexMarkMenuItem.Name = "nextIndexMarkMenuItem";
			nextIndexMarkMenuItem.Size = new System.Drawing.Size(89, 22);
			nextIndexMarkMenuItem.Click += new System.EventHandler(nextIndexMarkMenuItem_Click);
			// 
			// previousIndexMarkMenuItem
			// 
			previousIndexMarkMenuItem.Name = "previousIndexMarkMenuItem";
			previousIndexMarkMenuItem.Size = new System.Drawing.Size(89, 22);
			previousIndexMarkMenuItem.Click += new System.EventHandler(previousIndexMarkMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			toolStripSeparator15.Name = "toolStripSeparator15";
			toolStripSeparator15.Size = new System.Drawing.Size(86, 6);
			// 
			// volumeMenuItem
			// 
			volumeMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ volumeupMenuItem, volumedownMenuItem });
			volumeMenuItem.Name = "volumeMenuItem";
			volumeMenuItem.Size = new System.Drawing.Size(89, 22);
			// 
			// volumeupMenuItem
			// 
			volumeupMenuItem.Name = "volumeupMenuItem";
			volumeupMenuItem.Size = new System.Drawing.Size(65, 22);
			volumeupMenuItem.Click += new System.EventHandler(volumeupMenuItem_Click);
			// 
			// volumedownMenuItem
			// 
			volumedownMenuItem.Name = "volumedownMenuItem";
			volumedownMenuItem.Size = new System.Drawing.Size(65, 22);
			volumedownMenuItem.Click += new System.EventHandler(volumedownMenuItem_Click);
			// 
			// speedMenuItem
			// 
			speedMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ speedupMenuItem, speeddownMenuItem });
			speedMenuItem.Name = "speedMenuItem";
			speedMenuItem.Size = new System.Drawing.Size(89, 22);
			// 
			// speedupMenuItem
			// 
			speedupMenuItem.Name = "speedupMenuItem";
			speedupMenuItem.Size = new System.Drawing.Size(65, 22);
			speedupMenuItem.Click += new System.EventHandler(speedupMenuItem_Click);
			// 
			// speeddownMenuItem
			// 
			speeddownMenuItem.Name = "speeddownMenuItem";
			speeddownMenuItem.Size = new System.Drawing.Size(65, 22);
			speeddownMenuItem.Click += new System.EventHandler(speeddownMenuItem_Click);
			// 
			// toneMenuItem
			// 
			toneMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ toneupMenuItem, tonedownMenuItem});
			toneMenuItem.Name = "toneMenuItem";
			toneMenuItem.Size = new System.Drawing.Size(89, 22);
			// 
			// toneupMenuItem
			// 
			toneupMenuItem.Name = "toneupMenuItem";
			toneupMenuItem.Size = new System.Drawing.Size(65, 22);
			toneupMenuItem.Click += new System.EventHandler(toneupMenuItem_Click);
			// 
			// tonedownMenuItem
			// 
			tonedownMenuItem.Name = "tonedownMenuItem";
			tonedownMenuItem.Size = new System.Drawing.Size(65, 22);
			tonedownMenuItem.Click += new System.EventHandler(tonedownMenuItem_Click);
			// 
			// noiseCancellationMenuItem
			// 
			noiseCancellationMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ noiseOffMenuItem, noiseOneMenuItem,noiseTwoMenuItem,noiseThreeMenuItem });
			noiseCancellationMenuItem.Name = "noiseCancellationMenuItem";
			noiseCancellationMenuItem.Size = new System.Drawing.Size(89, 22);
			// 
			// noiseupMenuItem
			// 
			noiseOffMenuItem.Name = "noiseupMenuItem";
			noiseOffMenuItem.Size = new System.Drawing.Size(65, 22);
			noiseOffMenuItem.Click += new System.EventHandler(noiseOffMenuItem_Click);
			// 
			// noisedownMenuItem
			// 
			noiseOneMenuItem.Name = "noisedownMenuItem";
			noiseOneMenuItem.Size = new System.Drawing.Size(65, 22);
			noiseOneMenuItem.Click += new System.EventHandler(noiseOneMenuItem_Click);
			//
			// noiseTwoMenuItem
			//
			noiseTwoMenuItem.Name = "noiseTwoMenuItem";
			noiseTwoMenuItem.Size = new System.Drawing.Size(65, 22);
			noiseTwoMenuItem.Click += new System.EventHandler(noiseTwoMenuItem_Click);
			//
			// noiseThreeMenuItem
			//
			noiseThreeMenuItem.Name = "noiseThreeMenuItem";
			noiseThreeMenuItem.Size = new System.Drawing.Size(65, 22);
			noiseThreeMenuItem.Click += new System.EventHandler(noiseThreeMenuItem_Click);
			// 
			// toolStripSeparator16
			// 
			toolStripSeparator16.Name = "toolStripSeparator16";
			toolStripSeparator16.Size = new System.Drawing.Size(86, 6);
			// 
			// insertIndexMarkMenuItem
			// 
			insertIndexMarkMenuItem.Name = "insertIndexMarkMenuItem";
			insertIndexMarkMenuItem.Size = new System.Drawing.Size(89, 22);
			insertIndexMarkMenuItem.Click += new System.EventHandler(insertIndexMarkMenuItem_Click);
			// 
			// deleteIndexMarkMenuItem
			// 
			deleteIndexMarkMenuItem.Name = "deleteIndexMarkMenuItem";
			deleteIndexMarkMenuItem.Size = new System.Drawing.Size(89, 22);
			deleteIndexMarkMenuItem.Click += new System.EventHandler(deleteIndexMarkMenuItem_Click);
			// 
			// viewAllIndexMarkMenuItem
			// 
			viewAllIndexMarkMenuItem.Name = "viewAllIndexMarkMenuItem";
			viewAllIndexMarkMenuItem.Size = new System.Drawing.Size(89, 22);
			viewAllIndexMarkMenuItem.Click += new System.EventHandler(viewAllIndexMarkMenuItem_Click);
			// 
			// toolStripSeparator17
			// 
			toolStripSeparator17.Name = "toolStripSeparator17";
			toolStripSeparator17.Size = new System.Drawing.Size(86, 6);
			// 
			// nextVerbalCommentMenuItem
			// 
			nextVerbalCommentMenuItem.Name = "nextVerbalCommentMenuItem";
			nextVerbalCommentMenuItem.Size = new System.Drawing.Size(89, 22);
			nextVerbalCommentMenuItem.Click += new System.EventHandler(nextVerbalCommentMenuItem_Click);
			// 
			// previousVerbalCommentMenuItem
			// 
			previousVerbalCommentMenuItem.Name = "previousVerbalCommentMenuItem";
			previousVerbalCommentMenuItem.Size = new System.Drawing.Size(89, 22);
			previousVerbalCommentMenuItem.Click += new System.EventHandler(previousVerbalCommentMenuItem_Click);
			// 
			// dictationInstructionCommentModeMenuItem
			// 
			dictationInstructionCommentModeMenuItem.Name = "dictationInstructionCommentModeMenuItem";
			dictationInstructionCommentModeMenuItem.Size = new System.Drawing.Size(89, 22);
			dictationInstructionCommentModeMenuItem.Click += new System.EventHandler(dictationInstructionCommentModeMenuItem_Click);
			// 
			// toolStripSeparator18
			// 
			toolStripSeparator18.Name = "toolStripSeparator18";
			toolStripSeparator18.Size = new System.Drawing.Size(86, 6);
			//
			// introScanMenuItem
			//
			introScanMenuItem.Name = "introScanMenuItem";
			introScanMenuItem.Size = new System.Drawing.Size(89, 22);
			introScanMenuItem.Click += new System.EventHandler(introScanMenuItem_Click);
			//
			// JumpToEndMenuItem
			//
			JumpToEndMenuItem.Name = "JumpToEnd";
			JumpToEndMenuItem.Size = new System.Drawing.Size(89, 22);
			JumpToEndMenuItem.Click += new System.EventHandler(JumpToEnd_Click);
			JumpToEndMenuItem.Visible = false;
			//
			// JumpToTopMenuItem
			//
			JumpToTopMenuItem.Name = "JumpToTopMenuItem";
			JumpToTopMenuItem.Size = new System.Drawing.Size(89, 22);
			JumpToTopMenuItem.Click += new System.EventHandler(JumpToTop_Click);
			JumpToTopMenuItem.Visible = false;
			//
			// NoiseCancellationLevelMenuItem
			//
			NoiseCancellationLevelMenuItem.Name = "NoiseCancellationLevelMenuItem";
			NoiseCancellationLevelMenuItem.Size = new System.Drawing.Size(89, 22);
			NoiseCancellationLevelMenuItem.Click += new System.EventHandler(NoiseCancellationLevel_Click);
			NoiseCancellationLevelMenuItem.Visible = false;
			//
			// StopMenuItem
			//
			StopMenuItem.Name = "StopMenuItem";
			StopMenuItem.Size = new System.Drawing.Size(89, 22);
			StopMenuItem.Click += new System.EventHandler(Stop_Click);
			StopMenuItem.Visible = false;

			// 
			// toolsMenuItem
			// 
			toolsMenuItem.DropDownItems.AddRange(new ToolStripItem[]  { selectSpeakerMenuItem, toolStripSeparator19, submitForEmailMenuItem, submitForFTPMenuItem, sendAndReceiveMenuItem, toolStripSeparator20, hotkeyOnOffMenuItem, keyboardSettingMenuItem, toolStripSeparator21, oleSettingsMenuItem, toolStripSeparator22, optionsMenuItem, toolStripWizardSeparator, setupWizardMenuItem});
			toolsMenuItem.Name = "toolsMenuItem";
			toolsMenuItem.Size = new System.Drawing.Size(12, 20);
			toolsMenuItem.DropDownOpened += new System.EventHandler(this.toolsMenuItem_Click);
			toolsMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// submitForEmailMenuItem
			// 
			submitForEmailMenuItem.Name = "submitForEmailMenuItem";
			submitForEmailMenuItem.Size = new System.Drawing.Size(89, 22);
			// 
			// selectSpeakerMenuItem
			// 
			selectSpeakerMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ pCSpeakerMenuItem, minozaDeviceSpeakerMenuItem});
			selectSpeakerMenuItem.Name = "selectSpeakerMenuItem";
			selectSpeakerMenuItem.Size = new System.Drawing.Size(89, 22);
			selectSpeakerMenuItem.DropDownOpened += new System.EventHandler(this.selectSpeakerMenuItem_DropDownOpened);
			// 
			// pCSpeakerMenuItem
			// 
			pCSpeakerMenuItem.Name = "pCSpeakerMenuItem";
			pCSpeakerMenuItem.Size = new System.Drawing.Size(65, 22);
			pCSpeakerMenuItem.Click += new System.EventHandler(this.selectSpeakerMenuItem_Click);
			// 
			// minozaDeviceSpeakerMenuItem
			// 
			minozaDeviceSpeakerMenuItem.Name = "minozaDeviceSpeakerMenuItem";
			minozaDeviceSpeakerMenuItem.Size = new System.Drawing.Size(65, 22);
			minozaDeviceSpeakerMenuItem.Click += new System.EventHandler(this.selectSpeakerMenuItem_Click);
			// 
			// toolStripSeparator19
			// 
			toolStripSeparator19.Name = "toolStripSeparator19";
			toolStripSeparator19.Size = new System.Drawing.Size(86, 6);
			// 
			// submitForFTPMenuItem
			// 
			submitForFTPMenuItem.Name = "submitForFTPMenuItem";
			submitForFTPMenuItem.Size = new System.Drawing.Size(89, 22);
			submitForFTPMenuItem.Click += new System.EventHandler(this.submitForFTPMenuItem_Click);
			// 
			// sendAndReceiveMenuItem
			// 
			sendAndReceiveMenuItem.DropDownItems.AddRange(new ToolStripItem[]  { dropDownsendAndReceiveMenuItem, sendMenuItem, receiveStripMenuItem});
			sendAndReceiveMenuItem.Name = "sendAndReceiveMenuItem";
			sendAndReceiveMenuItem.Size = new System.Drawing.Size(89, 22);
			dropDownsendAndReceiveMenuItem.Checked = true;
			dropDownsendAndReceiveMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			dropDownsendAndReceiveMenuItem.Name = "dropDownsendAndReceiveMenuItem";
			dropDownsendAndReceiveMenuItem.Size = new System.Drawing.Size(65, 22);
			dropDownsendAndReceiveMenuItem.Click += new System.EventHandler(this.sendAndReceiveCheck_Click);
			// 
			// sendMenuItem
			// 
			sendMenuItem.Name = "sendMenuItem";
			sendMenuItem.Size = new System.Drawing.Size(65, 22);
			sendMenuItem.Click += new System.EventHandler(this.sendAndReceiveCheck_Click);
			// 
			// receiveStripMenuItem
			// 
			receiveStripMenuItem.Name = "receiveStripMenuItem";
			receiveStripMenuItem.Size = new System.Drawing.Size(65, 22);
			receiveStripMenuItem.Click += new System.EventHandler(this.sendAndReceiveCheck_Click);
			// 
			// toolStripSeparator20
			// 
			toolStripSeparator20.Name = "toolStripSeparator20";
			toolStripSeparator20.Size = new System.Drawing.Size(86, 6);
			// 
			//hotkeyMenuItem
			//
			hotkeyOnOffMenuItem.Name = "hotkeyOnOffMenuItem";
			hotkeyOnOffMenuItem.Size = new System.Drawing.Size(89, 22);
			hotkeyOnOffMenuItem.Click += new System.EventHandler(hotkeyOnOffMenuItem_Click);
			// 
			// keyboardSettingMenuItem
			// 
			keyboardSettingMenuItem.Name = "keyboardSettingMenuItem";
			keyboardSettingMenuItem.Size = new System.Drawing.Size(89, 22);
			keyboardSettingMenuItem.Click += new System.EventHandler(keyboardSettingMenuItem_Click);
			// 
			// toolStripSeparator21
			// 
			toolStripSeparator21.Name = "toolStripSeparator21";
			toolStripSeparator21.Size = new System.Drawing.Size(86, 6);
			// 
			//oleSettingMenuItem
			//
			oleSettingsMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ linkedMenuItem, embeddedMenuItem});
			oleSettingsMenuItem.Name = "oleSettingsMenuItem";
			oleSettingsMenuItem.Size = new System.Drawing.Size(89, 22);
			//
			// linkedMenuItem
			//
			linkedMenuItem.Name = "linkedMenuItem";
			linkedMenuItem.Size = new System.Drawing.Size(65, 22);
			linkedMenuItem.Click += new System.EventHandler(this.OLE_Setting_ItemClick); 
			//
			// embeddedMenuItem
			//
			embeddedMenuItem.Checked = true;
			embeddedMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			embeddedMenuItem.Name = "embeddedMenuItem";
			embeddedMenuItem.Size = new System.Drawing.Size(65, 22);
			embeddedMenuItem.Click += new System.EventHandler(this.OLE_Setting_ItemClick);
			//
			// toolStripSeparator22
			//
			toolStripSeparator22.Name = "toolStripSeparator22";
			toolStripSeparator22.Size = new System.Drawing.Size(86, 6);
			// 
			// optionsMenuItem
			// 
			optionsMenuItem.Name = "optionsMenuItem";
			optionsMenuItem.Size = new System.Drawing.Size(89, 22);
			optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
			// 
			// toolStripWizardSeparator
			//
			toolStripWizardSeparator.Name = "toolStripWizardSeparator";
			toolStripWizardSeparator.Size = new System.Drawing.Size(86, 6);
			// setupWizardMenu
			//
			setupWizardMenuItem.Name = "setupWizardMenuItem";
			setupWizardMenuItem.Size = new System.Drawing.Size(89, 22);
			setupWizardMenuItem.Click += new System.EventHandler(this.setupWizardMenuItem_Click);
			// 

			// voiceRecognitionMenuItem
			// 
			voiceRecognitionMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ doRealTimeVoiceRecognitionMenuItem,  toolStripSeparatorVR1, addToRecognitionQueueMenuItem, startRecognitionQueueMenuItem, stopRecognitionQueueMenuItem, moveToTheTopPositionMenuItem, toolStripSeparatorVR2, requeueMenuItem, detailsMenuItem, toolStripSeparatorVR3, addToAdaptationDataMenuItem, adaptAllFilesMenuItem,doVocabularyAdaptationMenuItem, doAcousticAdaptationMenuItem, toolStripSeparatorVR4, removeFromTheQueueMenuItem, clearTheQueueMenuItem, toolStripSeparatorVR5, checkAllItemsMenuItem, uncheckAllItemsMenuItem, toolStripSeparatorVR6, addFieldsToTemplateMenuItem, toolStripSeparatorVR7, voiceRecognitionSettingsMenuItem});
			voiceRecognitionMenuItem.Name = "voiceRecognitionMenuItem";
			voiceRecognitionMenuItem.Size = new System.Drawing.Size(12, 20);
			voiceRecognitionMenuItem.DropDownOpened += new System.EventHandler(this.voiceRecognitionMenuItem_Click);
			voiceRecognitionMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// doRealTimeVoiceRecognitionMenuItem
			// 
			doRealTimeVoiceRecognitionMenuItem.Name = "doRealTimeVoiceRecognitionMenuItem";
			doRealTimeVoiceRecognitionMenuItem.Size = new System.Drawing.Size(133, 22);
			doRealTimeVoiceRecognitionMenuItem.Click += new System.EventHandler(this.DoRealTimeVoiceRecognitionMenuItem_Click);
			// 
			// toolStripSeparatorVR1
			// 
			toolStripSeparatorVR1.Name = "toolStripSeparatorVR1";
			toolStripSeparatorVR1.Size = new System.Drawing.Size(133, 6);
			//
			// addToRecognitionQueueMenuItem
			//
			addToRecognitionQueueMenuItem.Name = "addToRecognitionQueueMenuItem";
			addToRecognitionQueueMenuItem.Size = new System.Drawing.Size(133, 22);
			addToRecognitionQueueMenuItem.Click += new System.EventHandler(this.AddToRecognitionQueueMenuItem_Click);
			//
			// startRecognitionQueueMenuItem
			//
			startRecognitionQueueMenuItem.Name = "startRecognitionQueueMenuItem";
			startRecognitionQueueMenuItem.Size = new System.Drawing.Size(133, 22);
			startRecognitionQueueMenuItem.Click += new System.EventHandler(this.StartRecognitionQueueMenuItem_Click);
			// 
			// stopRecognitionQueueMenuItem
			//
			stopRecognitionQueueMenuItem.Name = "stopRecognitionQueueMenuItem";
			stopRecognitionQueueMenuItem.Size = new System.Drawing.Size(133, 22);
			stopRecognitionQueueMenuItem.Click += new System.EventHandler(this.StopRecognitionQueueMenuItem_Click);
			//moveToTheTopPositionMenuItem
			//
			moveToTheTopPositionMenuItem.Name = "moveToTheTopPositionMenuItem";
			moveToTheTopPositionMenuItem.Size = new System.Drawing.Size(133, 22);
			moveToTheTopPositionMenuItem.Click += new System.EventHandler(this.MoveToTheTopPositionMenuItem_Click);
			// 
			// toolStripSeparatorVR2
			// 
			toolStripSeparatorVR2.Name = "toolStripSeparatorVR2";
			toolStripSeparatorVR2.Size = new System.Drawing.Size(133, 6);
			//
			// requeueMenuItem
			//
			requeueMenuItem.Name = "requeueMenuItem";
			requeueMenuItem.Size = new System.Drawing.Size(133, 22);
			requeueMenuItem.Click += new System.EventHandler(this.RequeueMenuItem_Click);
			//
			// detailsMenuItem
			//
			detailsMenuItem.Name = "detailsMenuItem";
			detailsMenuItem.Size = new System.Drawing.Size(133, 22);
			detailsMenuItem.Click += new System.EventHandler(this.DetailsMenuItem_Click);
			// 
			// toolStripSeparatorVR3
			//
			toolStripSeparatorVR3.Name = "toolStripSeparatorVR3";
			toolStripSeparatorVR3.Size = new System.Drawing.Size(133, 6);
			//
			// addToAdaptationDataMenuItem
			//
			addToAdaptationDataMenuItem.Name = "addToAdaptationDataMenuItem";
			addToAdaptationDataMenuItem.Size = new System.Drawing.Size(133, 22);
			addToAdaptationDataMenuItem.Click += new System.EventHandler(this.AddToAdaptationDataMenuItem_Click);
			// 
			// adaptAllFilesMenuItem
			//
			adaptAllFilesMenuItem.Name = "adaptAllFilesMenuItem";
			adaptAllFilesMenuItem.Size = new System.Drawing.Size(133, 22);
			adaptAllFilesMenuItem.Click += new System.EventHandler(this.AdaptAllFilesMenuItem_Click);
			// 
			// doVocabularyAdaptationMenuItem
			//
			doVocabularyAdaptationMenuItem.Name = "doVocabularyAdaptationMenuItem";
			doVocabularyAdaptationMenuItem.Size = new System.Drawing.Size(133, 22);
			doVocabularyAdaptationMenuItem.Click += new System.EventHandler(this.DoVocabularyAdaptationMenuItem_Click);
			// 
			// doAcousticAdaptationMenuItem
			//
			doAcousticAdaptationMenuItem.Name = "doAcousticAdaptationMenuItem";
			doAcousticAdaptationMenuItem.Size = new System.Drawing.Size(133, 22);
			doAcousticAdaptationMenuItem.Click += new System.EventHandler(this.DoAcousticAdaptationMenuItem_Click);
			// 
			// toolStripSeparatorVR4
			//
			toolStripSeparatorVR4.Name = "toolStripSeparatorVR4";
			toolStripSeparatorVR4.Size = new System.Drawing.Size(133, 6);
			// 
			// removeFromTheQueueMenuItem
			//
			removeFromTheQueueMenuItem.Name = "removeFromTheQueueMenuItem";
			removeFromTheQueueMenuItem.Size = new System.Drawing.Size(133, 22);
			removeFromTheQueueMenuItem.Click += new System.EventHandler(this.RemoveFromTheQueueMenuItem_Click);
			// 
			// clearTheQueueMenuItem
			//
			clearTheQueueMenuItem.Name = "clearTheQueueMenuItem";
			clearTheQueueMenuItem.Size = new System.Drawing.Size(133, 22);
			clearTheQueueMenuItem.Click += new System.EventHandler(this.ClearTheQueueMenuItem_Click);
			// 
			// toolStripSeparatorVR5
			//
			toolStripSeparatorVR5.Name = "toolStripSeparatorVR5";
			toolStripSeparatorVR5.Size = new System.Drawing.Size(133, 6);
			//
			// checkAllItemsMenuItem
			//
			checkAllItemsMenuItem.Name = "checkAllItemsMenuItem";
			checkAllItemsMenuItem.Size = new System.Drawing.Size(133, 22);
			checkAllItemsMenuItem.Click += new System.EventHandler(this.CheckAllItemsInVRQueueMenuItem_Click);
			// 
			// uncheckAllItemsMenuItem
			//
			uncheckAllItemsMenuItem.Name = "uncheckAllItemsMenuItem";
			uncheckAllItemsMenuItem.Size = new System.Drawing.Size(133, 22);
			uncheckAllItemsMenuItem.Click += new System.EventHandler(this.UncheckAllItemsInVRQueueMenuItem_Click);
			//
			//toolStripSeparatorVR6
			//
			toolStripSeparatorVR6.Name = "toolStripSeparatorVR6";
			toolStripSeparatorVR6.Size = new System.Drawing.Size(133, 6);
			// 
			// voiceRecognitionSettingsMenuItem
			// 
			voiceRecognitionSettingsMenuItem.Name = "voiceRecognitionSettingsMenuItem";
			voiceRecognitionSettingsMenuItem.Size = new System.Drawing.Size(133, 22);
			voiceRecognitionSettingsMenuItem.Click += new System.EventHandler(this.VoiceRecognitionSettingsMenuItem_Click);
			//
			// toolStripSeparatorVR7
			//
			toolStripSeparatorVR7.Name = "toolStripSeparatorVR7";
			toolStripSeparatorVR7.Size = new System.Drawing.Size(133, 6);
			//
			// addFieldsToTemplateMenuItem
			//
			addFieldsToTemplateMenuItem.Name = "addFieldsToTemplateMenuItem";
			addFieldsToTemplateMenuItem.Size = new System.Drawing.Size(133, 22);
			addFieldsToTemplateMenuItem.Click += new System.EventHandler(this.AddFieldsToTemplateMenuItem_Click);

			// 
			// deviceMenu
			// 
			deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]{downloadFolderAMenuItem,downloadFolderBMenuItem,downloadFolderCMenuItem,downloadFolderDMenuItem,downloadFolderEMenuItem,downloadFolderFMenuItem,downloadFolderGMenuItem ,downloadSelectedFilesMenuItem, downloadAllMenuItem,toolStripSeparator23,uploadSelectedFilesMenuItem,toolStripSeparator24,changeDeviceModeMenuItem,changeStorageMedia ,syncronizeDateTimeMenuItem,deviceSettingsMenuItem});
			deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
			deviceToolStripMenuItem.Size = new System.Drawing.Size(12, 20);
			deviceToolStripMenuItem.DropDownOpened  += new System.EventHandler(this.deviceMenuItem_Click);
			deviceToolStripMenuItem.DropDownClosed += new System.EventHandler(this.MenuItem_DropDownClosed);
			// 
			// downloadFolderAMenuItem
			// 
			downloadFolderAMenuItem.Name = "downloadFolderAMenuItem";
			downloadFolderAMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderAMenuItem.Click += new System.EventHandler(this.downloadFolderAMenuItem_Click);
			// 
			// downloadFolderBMenuItem
			// 
			downloadFolderBMenuItem.Name = "downloadFolderBMenuItem";
			downloadFolderBMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderBMenuItem.Click += new System.EventHandler(this.downloadFolderBMenuItem_Click);
			// 
			// downloadFolderCMenuItem
			// 
			downloadFolderCMenuItem.Name = "downloadFolderCMenuItem";
			downloadFolderCMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderCMenuItem.Click += new System.EventHandler(this.downloadFolderCMenuItem_Click);
			// 
			// downloadFolderDMenuItem
			// 
			downloadFolderDMenuItem.Name = "downloadFolderDMenuItem";
			downloadFolderDMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderDMenuItem.Click += new System.EventHandler(this.downloadFolderDMenuItem_Click);
			// 
			// downloadFolderEMenuItem
			// 
			downloadFolderEMenuItem.Name = "downloadFolderEMenuItem";
			downloadFolderEMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderEMenuItem.Click += new System.EventHandler(this.downloadFolderEMenuItem_Click);
			// 
			// downloadFolderFMenuItem
			// 
			downloadFolderFMenuItem.Name = "downloadFolderFMenuItem";
			downloadFolderFMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderFMenuItem.Click += new System.EventHandler(this.downloadFolderFMenuItem_Click);
			// 
			// downloadFolderGMenuItem
			// 
			downloadFolderGMenuItem.Name = "downloadFolderGMenuItem";
			downloadFolderGMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadFolderGMenuItem.Click += new System.EventHandler(this.downloadFolderGMenuItem_Click);
			// 
			// downloadSelectedFilesMenuItem
			// 
			downloadSelectedFilesMenuItem.Name = "downloadSelectedFilesMenuItem";
			downloadSelectedFilesMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadSelectedFilesMenuItem.Click += new System.EventHandler(this.downloadSelectedFilesMenuItem_Click);
			// 
			// downloadAllMenuItem
			// 
			downloadAllMenuItem.Name = "downloadAllMenuItem";
			downloadAllMenuItem.Size = new System.Drawing.Size(134, 22);
			downloadAllMenuItem.Click += new System.EventHandler(this.downloadAllMenuItem_Click);
			// 
			// toolStripSeparator23
			// 
			toolStripSeparator23.Name = "toolStripSeparator23";
			toolStripSeparator23.Size = new System.Drawing.Size(131, 6);
			// 
			// uploadSelectedFilesMenuItem
			// 
			uploadSelectedFilesMenuItem.Name = "uploadSelectedFilesMenuItem";
			uploadSelectedFilesMenuItem.Size = new System.Drawing.Size(134, 22);
			uploadSelectedFilesMenuItem.Click += new System.EventHandler(this.uploadSelectedFilesMenuItem_Click);
			// 
			// toolStripSeparator24
			// 
			toolStripSeparator24.Name = "toolStripSeparator24";
			toolStripSeparator24.Size = new System.Drawing.Size(131, 6);
			// 
			// changeDeviceModeMenuItem
			// 
			changeDeviceModeMenuItem.Name = "changeDeviceModeMenuItem";
			changeDeviceModeMenuItem.Size = new System.Drawing.Size(134, 22);
			changeDeviceModeMenuItem.Click += new System.EventHandler(this.changeDeviceModeMenuItem_Click);
			// 
			// changeStorageMedia
			// 
			changeStorageMedia.Name = "changeStorageMediaMenuItem";
			changeStorageMedia.Size = new System.Drawing.Size(134, 22);
			changeStorageMedia.Click += new System.EventHandler(this.changeStorageMediaMenuItem_Click);
			// 
			// syncronizeDateTimeMenuItem
			// 
			syncronizeDateTimeMenuItem.Name = "syncronizeDateTimeMenuItem";
			syncronizeDateTimeMenuItem.Size = new System.Drawing.Size(134, 22);
			syncronizeDateTimeMenuItem.Click += new System.EventHandler(this.syncronizeDateTimeMenuItem_Click);
			// 
			// deviceSettingsMenuItem
			// 
			deviceSettingsMenuItem.Name = "deviceSettingsMenuItem";
			deviceSettingsMenuItem.Size = new System.Drawing.Size(134, 22);
			deviceSettingsMenuItem.Click += new System.EventHandler(this.deviceSettingsMenuItem_Click);

			// 
			// workgroupMenuItem
			// 
			workgroupMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ changeRepositoryMenuItem, toolStripSeparator34, changeLicenseServerMenuItem});
			workgroupMenuItem.Name = "workgroupMenuItem";
			workgroupMenuItem.Size = new System.Drawing.Size(25, 20);
			workgroupMenuItem.DropDownOpened += new System.EventHandler(this.workgroupMenuItem_DropDownOpened);
			// 
			// changeRepositoryMenuItem
			//
			changeRepositoryMenuItem.Name = "changeRepositoryMenuItem";
			changeRepositoryMenuItem.Size = new System.Drawing.Size(250, 22);
			changeRepositoryMenuItem.Click += new System.EventHandler(this.changeRepositoryMenuItem_Click);
			// 
			//toolStripSeparator34
			//
			toolStripSeparator34.Name = "toolStripSeparator34";
			toolStripSeparator34.Size = new System.Drawing.Size(100, 6);
			// 
			// changeLicenseServerMenuItem
			//
			changeLicenseServerMenuItem.Name = "changeLicenseServerMenuItem";
			changeLicenseServerMenuItem.Size = new System.Drawing.Size(250, 22);
			changeLicenseServerMenuItem.Click += new System.EventHandler(this.changeLicenseServerMenuItem_Click);

			// 
			// helpMenuItem
			// 
			helpMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ contentsMenuItem,toolStripSeparator33, helpCheckUpdate, deviceManualDownloadSiteMenuItem, toolStripSeparator35,legalNoticeMenuItem,aboutDictationModuleMenuItem});
			helpMenuItem.Name = "helpMenuItem";
			helpMenuItem.Size = new System.Drawing.Size(12, 20);
			helpMenuItem.DropDownOpened += new System.EventHandler(this.helpMenuItem_Click);
			// 
			// contentsMenuItem
			// 
			contentsMenuItem.Name = "contentsMenuItem";
			contentsMenuItem.Size = new System.Drawing.Size(83, 22);
			contentsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			contentsMenuItem.ShortcutKeyDisplayString = "F1";
			contentsMenuItem.Click += new System.EventHandler(contentsMenuItem_Click);
			// 
			// toolStripSeparator33
			// 
			toolStripSeparator33.Name = "toolStripSeparator33";
			toolStripSeparator33.Size = new System.Drawing.Size(80, 6);
			// 
			// toolStripSeparator35
			// 
			toolStripSeparator35.Name = "toolStripSeparator35";
			toolStripSeparator35.Size = new System.Drawing.Size(80, 6);
			// 
			// helpCheckUpdate
			// 
			helpCheckUpdate.Name = "helpCheckUpdate";
			helpCheckUpdate.Size = new System.Drawing.Size(83, 22);
			helpCheckUpdate.Click += new System.EventHandler(helpDictationModule_Click);
			// 
			// helpDictationModule
			// 
			helpDictationModule.Name = "helpDictationModule";
			helpDictationModule.Size = new System.Drawing.Size(65, 22);
			helpDictationModule.Click += new System.EventHandler(helpDictationModule_Click);
			// 
			// helpDeviceFirmware
			// 
			helpDeviceFirmware.Name = "helpDeviceFirmware";
			helpDeviceFirmware.Size = new System.Drawing.Size(65, 22);
			helpDeviceFirmware.Click += new System.EventHandler(helpDeviceFirmware_Click);
			// 
			// legalNoticeMenuItem
			// 
			legalNoticeMenuItem.DropDownItems.AddRange(new ToolStripItem[]{ trademarksMenuItem, thirdPartySoftwareMenuItem});
			legalNoticeMenuItem.Name = "legalNoticeMenuItem";
			legalNoticeMenuItem.Size = new System.Drawing.Size(65, 22);
			
			// 
			// trademarksMenuItem
			// 
			trademarksMenuItem.Name = "trademarksMenuItem";
			trademarksMenuItem.Size = new System.Drawing.Size(65, 22);
			trademarksMenuItem.Click += new System.EventHandler(trademarksMenuItem_Click);
			// 
			// thirdPartySoftwareMenuItem
			// 
			thirdPartySoftwareMenuItem.Name = "thirdPartySoftwareMenuItem";
			thirdPartySoftwareMenuItem.Size = new System.Drawing.Size(65, 22);
			thirdPartySoftwareMenuItem.Click += new System.EventHandler(thirdPartySoftwareMenuItem_Click);
			// 
			// aboutDictationModuleMenuItem
			// 
			aboutDictationModuleMenuItem.Name = "aboutDictationModuleMenuItem";
			aboutDictationModuleMenuItem.Size = new System.Drawing.Size(83, 22);
			aboutDictationModuleMenuItem.Click += new System.EventHandler(aboutDictationModuleMenuItem_Click);
			//
			//deviceManualDownloadSiteMenuItem
			//
			deviceManualDownloadSiteMenuItem.Name = "deviceManualDownloadSiteMenuItem";
			deviceManualDownloadSiteMenuItem.Size = new System.Drawing.Size(83, 22);
			deviceManualDownloadSiteMenuItem.Click += new System.EventHandler(deviceManualDownloadSiteMenuItem_Click);
			// 
			// StandardToolbar
			// 
			StandardToolbar.ContextMenuStrip = StandardContext;
			StandardToolbar.Dock = System.Windows.Forms.DockStyle.None;
			StandardToolbar.Anchor = AnchorStyles.Left;
			StandardToolbar.Items.AddRange(new ToolStripItem[]{ NewDictationButton, EditDictationButton, ConvertDictationButton,StartVoiceRecognitionButton, toolStripSeparator25, ImportDictationButton, ExportDictationButton, toolStripSeparator26, SpritButton, JoinButton, toolStripSeparator27, EncryptButton, DecryptButton, toolStripSeparator28, openDocumentButton,associateDocumentButton,removeAssociateDocumentButton,toolStripSeparator50, InsertIndexButton, DeleteIndexButton, ViewAllIndexButton, introscanButton, toolStripSeparator30, editJobDataButton, ChangeStatusButton, toolStripSeparator29, RefreshButton, SwichPlaybackButton, toolStripSeparator31, HotKeyButton, SelectSperkerButton});
			StandardToolbar.Location = new System.Drawing.Point(0, 0);
			StandardToolbar.Name = "StandardToolbar";
			StandardToolbar.Padding = new Padding(0);
			StandardToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			StandardToolbar.Size = new System.Drawing.Size(544, 25);
            StandardToolbar.MinimumSize = new Size(5, 25);
			StandardToolbar.TabIndex = 2;
			StandardToolbar.Text = "toolStrip1";
			// 
			// StandardContext
			// 
			StandardContext.Name = "ToolBarContext";
			StandardContext.ShowCheckMargin = true;
			StandardContext.Size = new System.Drawing.Size(83, 4);
			// 
			// newDictationToolBarButton
			// 
			NewDictationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			NewDictationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			NewDictationButton.Name = "NewDictationButton";
			NewDictationButton.Size = new System.Drawing.Size(23, 22);
			NewDictationButton.Click += new System.EventHandler(this.newDictationMenuItem_Click);
			// 
			// editDictationToolBarButton
			// 
			EditDictationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			EditDictationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			EditDictationButton.Name = "EditDictationButton";
			EditDictationButton.Size = new System.Drawing.Size(23, 22);
            EditDictationButton.Click += new System.EventHandler(this.EditDictationMenuItem_Click);
			// 
			// ConvertDictationToolBarButton
			// 
			ConvertDictationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ConvertDictationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			ConvertDictationButton.Name = "ConvertDictationButton";
			ConvertDictationButton.Size = new System.Drawing.Size(23, 22);
			ConvertDictationButton.Click += new System.EventHandler(this.ConvertDictationMenuItem_Click);
			// 
			// toolStripSeparator25
			// 
			toolStripSeparator25.Name = "toolStripSeparator25";
			toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
			// 
			// ImportButton
			// 
			ImportDictationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ImportDictationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			ImportDictationButton.Name = "ImportDictationButton";
			ImportDictationButton.Size = new System.Drawing.Size(23, 22);
			ImportDictationButton.Click += new System.EventHandler(this.importDictationMenuItem_Click);
			// 
			// ExportButton
			// 
			ExportDictationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ExportDictationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			ExportDictationButton.Name = "ExportDictationButton";
			ExportDictationButton.Size = new System.Drawing.Size(23, 22);
			ExportDictationButton.Click += new System.EventHandler(this.exportDictationMenuItem_Click);
			// 
			// toolStripSeparator26
			// 
			toolStripSeparator26.Name = "toolStripSeparator26";
			toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
			// 
			// SpritButton
			// 
			SpritButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SpritButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SpritButton.Name = "SpritButton";
			SpritButton.Size = new System.Drawing.Size(23, 22);
			SpritButton.Click += new System.EventHandler(this.splitMenuItem_Click);
			// 
			// JoinButton
			// 
			JoinButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			JoinButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			JoinButton.Name = "JoinButton";
			JoinButton.Size = new System.Drawing.Size(23, 22);
			JoinButton.Click += new System.EventHandler(this.joinMenuItem_Click);
			// 
			// toolStripSeparator27
			// 
			toolStripSeparator27.Name = "toolStripSeparator27";
			toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
			// 
			// EncryptButton
			// 
			EncryptButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			EncryptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			EncryptButton.Name = "EncryptButton";
			EncryptButton.Size = new System.Drawing.Size(23, 22);
			EncryptButton.Click += new System.EventHandler(this.encryptMenuItem_Click);
			// 
			// DecryptButton
			// 
			DecryptButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			DecryptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			DecryptButton.Name = "DecryptButton";
			DecryptButton.Size = new System.Drawing.Size(23, 22);
			DecryptButton.Click += new System.EventHandler(this.decryptMenuItem_Click);
			// 
			// toolStripSeparator28
			// 
			toolStripSeparator28.Name = "toolStripSeparator28";
			toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
			// 
			// OpenDocumentButton
			// 
			openDocumentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			openDocumentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			openDocumentButton.Name = "OpenDocumentButton";
			openDocumentButton.Size = new System.Drawing.Size(23, 22);
			openDocumentButton.Click += new System.EventHandler(this.openDocumentMenuItem_Click);
			//
			//associateDocumentButton
			//
			associateDocumentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			associateDocumentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			associateDocumentButton.Name = "associateDocumentButton";
			associateDocumentButton.Size = new System.Drawing.Size(23, 22);
			associateDocumentButton.Click += new System.EventHandler(this.associateWithDocumentMenuItem_Click);
			//
			//removeAssociateDocumentButton
			//
			removeAssociateDocumentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			removeAssociateDocumentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			removeAssociateDocumentButton.Name = "removeAssociateDocumentButton";
			removeAssociateDocumentButton.Size = new System.Drawing.Size(23, 22);
			removeAssociateDocumentButton.Click += new System.EventHandler(this.removeAssociationWithDocumentMenuItem_Click);
			// 
			// toolStripSeparator50
			// 
			toolStripSeparator50.Name = "toolStripSeparator50";
			toolStripSeparator50.Size = new System.Drawing.Size(6, 25);
			// 
			//toolStripSeparator28
			//
			toolStripSeparator28.Name = "toolStripSeparator28";
			toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
			// 
			// InsertIndexButton
			// 
			InsertIndexButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			InsertIndexButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			InsertIndexButton.Name = "InsertIndexButton";
			InsertIndexButton.Size = new System.Drawing.Size(23, 22);
			InsertIndexButton.Click += new System.EventHandler(this.insertIndexMarkMenuItem_Click);
			// 
			// DeleteIndexButton
			// 
			DeleteIndexButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			DeleteIndexButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			DeleteIndexButton.Name = "DeleteIndexButton";
			DeleteIndexButton.Size = new System.Drawing.Size(23, 22);
			DeleteIndexButton.Click += new System.EventHandler(this.deleteIndexMarkMenuItem_Click);
			// 
			// ViewAllIndexButton
			// 
			ViewAllIndexButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ViewAllIndexButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			ViewAllIndexButton.Name = "ViewAllIndexButton";
			ViewAllIndexButton.Size = new System.Drawing.Size(23, 22);
			ViewAllIndexButton.Click += new System.EventHandler(this.viewAllIndexMarkMenuItem_Click);
			// 
			// toolStripSeparator30
			// 
			toolStripSeparator30.Name = "toolStripSeparator30";
			toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
			// 
			// ChangeStatusButton
			// 
			ChangeStatusButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			ChangeStatusButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			ChangeStatusButton.Name = "ChangeStatusButton";
			ChangeStatusButton.Size = new System.Drawing.Size(23, 22);
			ChangeStatusButton.Click += new System.EventHandler(this.changeStatusMenuItem_Click);
			// 
			// toolStripSeparator29
			// 
			toolStripSeparator29.Name = "toolStripSeparator29";
			toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
			// 
			// RefreshButton
			// 
			RefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			RefreshButton.Name = "RefreshButton";
			RefreshButton.Size = new System.Drawing.Size(23, 22);
			RefreshButton.Click += new System.EventHandler(this.refreshMenuItem_Click);
			// 
			// SwichPlaybackButton
			// 
			SwichPlaybackButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SwichPlaybackButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SwichPlaybackButton.Name = "SwichPlaybackButton";
			SwichPlaybackButton.Size = new System.Drawing.Size(23, 22);
			SwichPlaybackButton.Click += new System.EventHandler(this.switchToPlaybackControlWindowMenuItem_Click);
			// 
			// toolStripSeparator31
			// 
			toolStripSeparator31.Name = "toolStripSeparator31";
			toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
			// 
			// HotKeySetting
			//
			HotKeyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			HotKeyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			HotKeyButton.Name = "HotKeyButton";
			HotKeyButton.Size = new System.Drawing.Size(23, 22);
			HotKeyButton.Click += new System.EventHandler(this.hotkeyOnOffMenuItem_Click);
			//selectSpekerButton
			SelectSperkerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SelectSperkerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SelectSperkerButton.Name = "SelectSperkerButton";
			SelectSperkerButton.Size = new System.Drawing.Size(23, 22);
			SelectSperkerButton.Enabled = false;
			SelectSperkerButton.Click += new System.EventHandler(this.SelectSpeakerButton_Click);
			// editToolbar
			// 
			editToolbar.ContextMenuStrip = Editcontext;
			editToolbar.Dock = System.Windows.Forms.DockStyle.None;
			editToolbar.Anchor = AnchorStyles.Left;
			editToolbar.Items.AddRange(new ToolStripItem[]{ CutButton, CopyButton, PasteButton, DeleteButton, toolStripSeparator32, CopyToFolderButton, MoveToFolderButton });
			editToolbar.Location = new System.Drawing.Point(0, 0);
			editToolbar.Name = "editToolbar";
			editToolbar.Size = new System.Drawing.Size(156, 25);
			editToolbar.TabIndex = 3;
			editToolbar.Text = "toolStrip1";
			// 
			// Editcontext
			// 
			Editcontext.Name = "Editcontext";
			Editcontext.ShowCheckMargin = true;
			Editcontext.Size = new System.Drawing.Size(83, 4);
			// 
			// copyButton
			// 
			CopyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			CopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			CopyButton.Name = "CopyButton";
			CopyButton.Size = new System.Drawing.Size(23, 22);
			CopyButton.Click += new System.EventHandler(this.copyMenuItem_Click);
			// 
			// cutButton
			// 
			CutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			CutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			CutButton.Name = "CutButton";
			CutButton.Size = new System.Drawing.Size(23, 22);
			CutButton.Click += new System.EventHandler(this.cutMenuItem_Click);
			// 
			// pasteButton
			// 
			PasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			PasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			PasteButton.Name = "PasteButton";
			PasteButton.Size = new System.Drawing.Size(23, 22);
			PasteButton.Click += new System.EventHandler(this.pasteMenuItem_Click);
			// 
			// DeleteButton
			// 
			DeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			DeleteButton.Name = "DeleteButton";
			DeleteButton.Size = new System.Drawing.Size(23, 22);
			DeleteButton.Click += new System.EventHandler(this.deleteMenuItem_Click);
			// 
			// toolStripSeparator32
			// 
			toolStripSeparator32.Name = "toolStripSeparator32";
			toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
			// 
			// CopyToFolderButton
			// 
			CopyToFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			CopyToFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			CopyToFolderButton.Name = "CopyToFolderButton";
			CopyToFolderButton.Size = new System.Drawing.Size(23, 22);
			CopyToFolderButton.Click += new System.EventHandler(this.copyToFolderMenuItem_Click);
			// 
			// MoveToFolderButton
			// 
			MoveToFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			MoveToFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			MoveToFolderButton.Name = "MoveToFolderButton";
			MoveToFolderButton.Size = new System.Drawing.Size(23, 22);
			MoveToFolderButton.Click += new System.EventHandler(this.moveToFolderMenuItem_Click);
			// 
			// MailToolbar
			// 
			MailToolbar.ContextMenuStrip = Mailcontext;
			MailToolbar.Dock = System.Windows.Forms.DockStyle.None;
			MailToolbar.Anchor = AnchorStyles.Left;
			MailToolbar.Items.AddRange(new ToolStripItem[]  { SubmitEMailSplitButton, SubmitFTPButton, SendRecerveSplitButton});
			MailToolbar.Location = new System.Drawing.Point(0, 0);
			MailToolbar.Name = "MailToolbar";
			MailToolbar.Size = new System.Drawing.Size(5, 25);
			MailToolbar.TabIndex = 4;
			MailToolbar.Text = "toolStrip1";

			// 
			// Mailcontext
			// 
			Mailcontext.Name = "Mailcontext";
			Mailcontext.ShowCheckMargin = true;
			Mailcontext.Size = new System.Drawing.Size(83, 4);
			// 
			// SubmitEmailSplitButton
			// 
			SubmitEMailSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SubmitEMailSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SubmitEMailSplitButton.Name = "SubmitEMailSplitButton";
			SubmitEMailSplitButton.Size = new System.Drawing.Size(16, 22);
			SubmitEMailSplitButton.ImageScaling = ToolStripItemImageScaling.None;
			SubmitEMailSplitButton.ButtonClick += new System.EventHandler(this.SubmitEMailSplitButton_ButtonClick);
			// 
			// SubmitFTPButton
			// 
			SubmitFTPButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SubmitFTPButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SubmitFTPButton.Name = "SubmitFTPButton";
			SubmitFTPButton.Size = new System.Drawing.Size(23, 22);
			SubmitFTPButton.ImageScaling = ToolStripItemImageScaling.None;
			SubmitFTPButton.Click += new System.EventHandler(this.submitForFTPMenuItem_Click);
			// 
			// SendRecerveSplitButton
			// 
			SendRecerveSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			SendRecerveSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			SendRecerveSplitButton.Name = "SendRecerveSplitButton";
			SendRecerveSplitButton.Size = new System.Drawing.Size(16, 22);
			SendRecerveSplitButton.ImageScaling = ToolStripItemImageScaling.None;
			SendRecerveSplitButton.ButtonClick += new System.EventHandler(this.SendRecerveSplitButton_Click);
			// 
			// VoiceToolbar
			//
			VoiceToolbar.ContextMenuStrip = Voicecontext;
			VoiceToolbar.Dock = System.Windows.Forms.DockStyle.None;
			VoiceToolbar.Anchor = AnchorStyles.Left;
			VoiceToolbar.Items.AddRange(new ToolStripItem[] { doRealTimeVoiceRecognitionBtn, addToRecognitionQueueBtn, startRecognitionQueueBtn, stopRecognitionQueueBtn, requeueMenuItemBtn, addToAdaptationBtn,adaptAllFilesBtn,doVocabularyAdaptationBtn,doAcousticAdaptationBtn ,removeFromTheQueueBtn, clearTheQueueBtn, checkAllItemsBtn,uncheckAllItemsBtn,addFieldsToTemplateBtn});
			VoiceToolbar.Location = new System.Drawing.Point(0, 0);
			VoiceToolbar.Name = "VoiceToolbar";
			VoiceToolbar.Padding = new Padding(0);
			VoiceToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			VoiceToolbar.Size = new System.Drawing.Size(544, 25);
            VoiceToolbar.MinimumSize = new Size(5, 25);
			VoiceToolbar.TabIndex = 5;
			VoiceToolbar.Text = "VoiceToolbar";
			// 
			// VoiceContext
			// 
			Voicecontext.Name = "VoiceContext";
			Voicecontext.ShowCheckMargin = true;
			Voicecontext.Size = new System.Drawing.Size(83, 4);
			// 
			// doRealTimeVoiceRecognitionBtn
			// 
			doRealTimeVoiceRecognitionBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		doRealTimeVoiceRecognitionBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		doRealTimeVoiceRecognitionBtn.Name = "doRealTimeVoiceRecognitionBtn";
       		doRealTimeVoiceRecognitionBtn.Size = new System.Drawing.Size(23, 22);
			doRealTimeVoiceRecognitionBtn.Click += new System.EventHandler(this.DoRealTimeVoiceRecognitionMenuItem_Click);
			// 
			// addToRecognitionQueueBtn
			//
       		addToRecognitionQueueBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		addToRecognitionQueueBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		addToRecognitionQueueBtn.Name = "addToRecognitionQueueBtn";
       		addToRecognitionQueueBtn.Size = new System.Drawing.Size(23, 22);
			addToRecognitionQueueBtn.Click += new System.EventHandler(this.AddToRecognitionQueueMenuItem_Click);
			// 
			// startRecognitionQueueBtn
			//
       		startRecognitionQueueBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		startRecognitionQueueBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		startRecognitionQueueBtn.Name = "startRecognitionQueueBtn";
       		startRecognitionQueueBtn.Size = new System.Drawing.Size(23, 22);
			startRecognitionQueueBtn.Click += new System.EventHandler(this.StartRecognitionQueueMenuItem_Click);
			// 
			// stopRecognitionQueueBtn
			//
       		stopRecognitionQueueBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		stopRecognitionQueueBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		stopRecognitionQueueBtn.Name = "stopRecognitionQueueBtn";
       		stopRecognitionQueueBtn.Size = new System.Drawing.Size(23, 22);
			stopRecognitionQueueBtn.Click += new System.EventHandler(this.StopRecognitionQueueMenuItem_Click);
			// 
			// requeueMenuItemBtn
			//
       		requeueMenuItemBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		requeueMenuItemBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		requeueMenuItemBtn.Name = "requeueMenuItemBtn";
       		requeueMenuItemBtn.Size = new System.Drawing.Size(23, 22);
			requeueMenuItemBtn.Click += new System.EventHandler(this.RequeueMenuItem_Click);
			// 
			// addToAdaptationBtn
			//
       		addToAdaptationBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		addToAdaptationBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		addToAdaptationBtn.Name = "addToAdaptationBtn";
       		addToAdaptationBtn.Size = new System.Drawing.Size(23, 22);
			addToAdaptationBtn.Click += new System.EventHandler(this.AddToAdaptationDataMenuItem_Click);
			// 
			// adaptAllFilesBtn
			//
       		adaptAllFilesBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		adaptAllFilesBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		adaptAllFilesBtn.Name = "adaptAllFilesBtn";
       		adaptAllFilesBtn.Size = new System.Drawing.Size(23, 22);
			adaptAllFilesBtn.Click += new System.EventHandler(this.AdaptAllFilesMenuItem_Click);
			// 
			// doVocabularyAdaptationBtn
			//
       		doVocabularyAdaptationBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		doVocabularyAdaptationBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		doVocabularyAdaptationBtn.Name = "adaptAllFilesBtn";
       		doVocabularyAdaptationBtn.Size = new System.Drawing.Size(23, 22);
			doVocabularyAdaptationBtn.Click += new System.EventHandler(this.DoVocabularyAdaptationMenuItem_Click);
			// 
			// doAcousticAdaptationBtn
			//
       		doAcousticAdaptationBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		doAcousticAdaptationBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		doAcousticAdaptationBtn.Name = "adaptAllFilesBtn";
       		doAcousticAdaptationBtn.Size = new System.Drawing.Size(23, 22);
			doAcousticAdaptationBtn.Click += new System.EventHandler(this.DoAcousticAdaptationMenuItem_Click);
			// 
			// removeFromTheQueueBtn
			//
       		removeFromTheQueueBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		removeFromTheQueueBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		removeFromTheQueueBtn.Name = "removeFromTheQueueBtn";
       		removeFromTheQueueBtn.Size = new System.Drawing.Size(23, 22);
			removeFromTheQueueBtn.Click += new System.EventHandler(this.RemoveFromTheQueueMenuItem_Click);
			// 
			// clearTheQueueBtn
			//
       		clearTheQueueBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		clearTheQueueBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		clearTheQueueBtn.Name = "clearTheQueueBtn";
       		clearTheQueueBtn.Size = new System.Drawing.Size(23, 22);
			clearTheQueueBtn.Click += new System.EventHandler(this.ClearTheQueueMenuItem_Click);
			// 
			// checkAllItemsBtn
			//
       		checkAllItemsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		checkAllItemsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		checkAllItemsBtn.Name = "checkAllItemsBtn";
       		checkAllItemsBtn.Size = new System.Drawing.Size(23, 22);
			checkAllItemsBtn.Click += new System.EventHandler(this.CheckAllItemsInVRQueueMenuItem_Click);
			// 
			// uncheckAllItemsBtn
			//
       		uncheckAllItemsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		uncheckAllItemsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		uncheckAllItemsBtn.Name = "uncheckAllItemsBtn";
       		uncheckAllItemsBtn.Size = new System.Drawing.Size(23, 22);
			uncheckAllItemsBtn.Click += new System.EventHandler(this.UncheckAllItemsInVRQueueMenuItem_Click);
			// 
			// addFieldsToTemplateBtn
			//
       		addFieldsToTemplateBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
       		addFieldsToTemplateBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
       		addFieldsToTemplateBtn.Name = "addFieldsToTemplateBtn";
       		addFieldsToTemplateBtn.Size = new System.Drawing.Size(23, 22);
			addFieldsToTemplateBtn.Click += new System.EventHandler(this.AddFieldsToTemplateMenuItem_Click);
			//
       		// toolStripContainer1
       		// 
       		toolStripContainer1.ContentPanel.AllowDrop = true;
       		toolStripContainer1.ContentPanel.Controls.Add(wkaDataField);
       		// 
       		// ContentPanel
       		// 
       		toolStripContainer1.ContentPanel.Controls.Add(dmStatusbar);
       		toolStripContainer1.TopToolStripPanel.Controls.Add(VoiceToolbar);
       		toolStripContainer1.TopToolStripPanel.Controls.Add(StandardToolbar);
       		toolStripContainer1.TopToolStripPanel.Controls.Add(editToolbar);
       		toolStripContainer1.TopToolStripPanel.Controls.Add(MailToolbar);
       		toolStripContainer1.TopToolStripPanel.Controls.Add(playbackControlPanel);
       		toolStripContainer1.ContentPanel.Margin = new Padding(2,2,2,2);
       		toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1015, 514);
       		toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
       		toolStripContainer1.BottomToolStripPanelVisible = false;
       		toolStripContainer1.LeftToolStripPanelVisible = false;
       		toolStripContainer1.Location = new System.Drawing.Point(0, 24);
       		toolStripContainer1.Margin = new Padding(2,2,2,2);
       		toolStripContainer1.Name = "toolStripContainer1";
       		toolStripContainer1.RightToolStripPanelVisible = false;
       		toolStripContainer1.Size = new System.Drawing.Size(1015, 710);
       		toolStripContainer1.TabIndex = 6;
       		toolStripContainer1.Text = "toolStripContainer1";

			// wkaDataField
			// 
			wkaDataField.DisplayInformationPane = false;
			wkaDataField.DisplayNavigationPane = false;
			wkaDataField.DisplayPropertyPane = false;
			wkaDataField.Dock = System.Windows.Forms.DockStyle.Fill;
			wkaDataField.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			wkaDataField.Location = new System.Drawing.Point(0, 0);
			wkaDataField.Margin = new Padding(4);
			wkaDataField.Name = "wkaDataField";
			wkaDataField.Size = new System.Drawing.Size(1015, 519);
			wkaDataField.TabIndex = 6;

            wkaDataField.Click += new EventHandler(this.newDictationMenuItem_Click);

            // dmStatusbar
            //
            dmStatusbar.ContentList = null;
            dmStatusbar.Location = new System.Drawing.Point(0, 519);
            dmStatusbar.Name = "dmStatusbar";
            dmStatusbar.Padding = new Padding(1, 0, 10, 0);
            dmStatusbar.Size = new System.Drawing.Size(1015, 22);
            dmStatusbar.ShowItemToolTips = true;
            dmStatusbar.TabIndex = 7;
            dmStatusbar.Text = "statusStrip1";

			// 
			// firstStatusLabel
			// 
			firstStatusLabel.Name = "firstStatusLabel";
			firstStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// playbackControlPanel
			//
            playbackControlPanel.Anchor = AnchorStyles.Left;
			playbackControlPanel.Dock = System.Windows.Forms.DockStyle.None;
			playbackControlPanel.Items.AddRange(new ToolStripItem[]{_tspiControlPanel});
			playbackControlPanel.Location = new System.Drawing.Point(3, 25);
			playbackControlPanel.Name = "playbackControlPanel";
			playbackControlPanel.Padding = new Padding(0, 3, 1, 0);
			playbackControlPanel.Size = new System.Drawing.Size(787, 94);
			playbackControlPanel.TabIndex = 5;
			playbackControlPanel.Text = "toolStrip1";
            playbackControlPanel.CanOverflow = false;
			// 
			// _tspiControlPanel
			// 
            _tspiControlPanel.BackColor           = System.Drawing.Color.Transparent;
			_tspiControlPanel.BackgroundImage     = (System.Drawing.Image)resources.GetObject("_tspiControlPanel.BackgroundImage");
			_tspiControlPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			_tspiControlPanel.Font                = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_tspiControlPanel.Name                = "_tspiControlPanel";
			_tspiControlPanel.Size                = new System.Drawing.Size(775, 88);
            _tspiControlPanel.Click               += new System.EventHandler(this._tspiControlPanel_Click);
            _tspiControlPanel.Overflow            = System.Windows.Forms.ToolStripItemOverflow.Never;

			// 
			// openFileDialog1
			// 
			openFileDialog1.FileName = "openFileDialog1";

			// 
			// introscanButton
			//
			introscanButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			introscanButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			introscanButton.Name = "introscanButton";
			introscanButton.Size = new System.Drawing.Size(23, 22);
			introscanButton.Click += new System.EventHandler(this.introScanMenuItem_Click);
			// 
			// editJobDataButton
			//
			editJobDataButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			editJobDataButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			editJobDataButton.Name = "editJobDataButton";
			editJobDataButton.Size = new System.Drawing.Size(23, 22);
			editJobDataButton.Click += new System.EventHandler(this.editJobDataMenuItem_Click);
			// 
			// MainWindow
			// 
			this.Load += new System.EventHandler(this.MainWindow_Load);
			this.Shown += new System.EventHandler(this.MainWindow_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
			this.ResizeEnd += new System.EventHandler(this.MainWindow_ResizeEnd);
			AutoScaleMode   = System.Windows.Forms.AutoScaleMode.None;
			ClientSize      = new System.Drawing.Size(1016, 734);
			Controls.Add(toolStripContainer1);
			Controls.Add(menuStrip1);
			Font            = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			MainMenuStrip   = menuStrip1;
			MinimumSize     = new System.Drawing.Size(800, 599);
			Name            = "MainWindow";
			Padding         = new Padding(0, 0, 1, 0);
			ContentsHelp.SetShowHelp(this, true);
			StartPosition   = System.Windows.Forms.FormStartPosition.CenterScreen;

			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			StandardToolbar.ResumeLayout(false);
			StandardToolbar.PerformLayout();
			editToolbar.ResumeLayout(false);
			editToolbar.PerformLayout();
			MailToolbar.ResumeLayout(false);
			MailToolbar.PerformLayout();
			VoiceToolbar.ResumeLayout(false);
			VoiceToolbar.PerformLayout();
			toolStripContainer1.ContentPanel.ResumeLayout(false);
			toolStripContainer1.ContentPanel.PerformLayout();
			toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer1.TopToolStripPanel.PerformLayout();
			toolStripContainer1.ResumeLayout(false);
			toolStripContainer1.PerformLayout();
			dmStatusbar.ResumeLayout(false);
			dmStatusbar.PerformLayout();
			playbackControlPanel.ResumeLayout(false);
			playbackControlPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
