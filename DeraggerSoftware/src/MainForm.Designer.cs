using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Threading;
using System.Drawing;
using DeraggerSoftware.Properties;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Net.Mail;
using System.Net.Sockets;

namespace DeraggerSoftware
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Several buttons share one location, so show only one at a time. panelMain is added first
        /// so its Fill docking is laid out last.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            statusStripMain = new StatusStrip();
            connectionStatusLabel = new ToolStripStatusLabel();
            toolStripStatusConnectionState = new ToolStripStatusLabel();
            serialNumberStatusLabel = new ToolStripStatusLabel();
            toolStripStatusSerialNumber = new ToolStripStatusLabel();
            toolStripStatusDeraggerVersion = new ToolStripStatusLabel();
            toolStripStatusFirmwareVersionLabel = new ToolStripStatusLabel();
            toolStripStatusFirmwareVersion = new ToolStripStatusLabel();
            toolStripStatusHardwareRevisionLabel = new ToolStripStatusLabel();
            toolStripStatusHardwareRevision = new ToolStripStatusLabel();
            panelDeragger = new Panel();
            pictureBoxDeragger = new PictureBox();
            menuStripMain = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            saveToolStripMenuItem = new ToolStripMenuItem();
            openAppDataFolderToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            checkForUpdateToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            sendUnsentEmailsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparatorFile = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            PowerMonToolStripMenuItem = new ToolStripMenuItem();
            LiteToolStripMenuItem = new ToolStripMenuItem();
            PlusToolStripMenuItem = new ToolStripMenuItem();
            velviriaToolStripMenuItem = new ToolStripMenuItem();
            communicationsToolStripMenuItem = new ToolStripMenuItem();
            pCConnectToolStripMenuItem = new ToolStripMenuItem();
            IPConnectToolStripMenuItem = new ToolStripMenuItem();
            pCDisconnectToolStripMenuItem = new ToolStripMenuItem();
            offlineLoginToolStripMenuItem = new ToolStripMenuItem();
            autoReadEnabledToolStripMenuItem = new ToolStripMenuItem();
            enableWriteConfirmation = new ToolStripMenuItem();
            autoReconnectToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            modbusPeekToolStripMenuItem = new ToolStripMenuItem();
            stopwatchToolStripMenuItem = new ToolStripMenuItem();
            setRTCToolStripMenuItem = new ToolStripMenuItem();
            testDocumentToolStripMenuItem = new ToolStripMenuItem();
            readManualToolStripMenuItem = new ToolStripMenuItem();
            firmwareToolStripMenuItem = new ToolStripMenuItem();
            deraggerToolStripMenuItem = new ToolStripMenuItem();
            keypadToolStripMenuItem = new ToolStripMenuItem();
            advancedKeypadToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            panelLorlaro = new Panel();
            buttonBasicFunction = new Button();
            buttonSkip = new Button();
            buttonGuidedCommission = new Button();
            buttonBack = new Button();
            buttonNext = new Button();
            buttonCheckCTOrientation = new Button();
            buttonDigitalAssignment = new Button();
            pictureBoxLorlaro = new PictureBox();
            buttonDefaults = new Button();
            buttonReadAll = new Button();
            buttonWriteAll = new Button();
            buttonHome = new Button();
            buttonRead = new Button();
            buttonWrite = new Button();
            buttonMotorProtection = new Button();
            btnAdvancedSettings = new Button();
            buttonApps = new Button();
            label1 = new Label();
            panelMain = new Panel();
            timerStatus = new System.Windows.Forms.Timer(components);
            DeraggerCommsMessageTimer = new System.Windows.Forms.Timer(components);
            toolTipMain = new ToolTip(components);
            statusStripMain.SuspendLayout();
            panelDeragger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeragger).BeginInit();
            menuStripMain.SuspendLayout();
            panelLorlaro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLorlaro).BeginInit();
            panelMain.SuspendLayout();
            SuspendLayout();
            // 
            // statusStripMain
            // 
            statusStripMain.BackColor = Color.Transparent;
            statusStripMain.Items.AddRange(new ToolStripItem[] { connectionStatusLabel, toolStripStatusConnectionState, serialNumberStatusLabel, toolStripStatusSerialNumber, toolStripStatusDeraggerVersion, toolStripStatusFirmwareVersionLabel, toolStripStatusFirmwareVersion, toolStripStatusHardwareRevisionLabel, toolStripStatusHardwareRevision });
            statusStripMain.Location = new Point(0, 539);
            statusStripMain.Name = "statusStripMain";
            statusStripMain.ShowItemToolTips = true;
            statusStripMain.Size = new Size(784, 22);
            statusStripMain.TabIndex = 3;
            statusStripMain.Text = "statusStrip1";
            // 
            // connectionStatusLabel
            // 
            connectionStatusLabel.BackColor = SystemColors.Control;
            connectionStatusLabel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            connectionStatusLabel.Name = "connectionStatusLabel";
            connectionStatusLabel.Size = new Size(108, 17);
            connectionStatusLabel.Text = "Connection status :";
            // 
            // toolStripStatusConnectionState
            // 
            toolStripStatusConnectionState.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripStatusConnectionState.Name = "toolStripStatusConnectionState";
            toolStripStatusConnectionState.Size = new Size(0, 17);
            // 
            // serialNumberStatusLabel
            // 
            serialNumberStatusLabel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            serialNumberStatusLabel.Name = "serialNumberStatusLabel";
            serialNumberStatusLabel.Size = new Size(92, 17);
            serialNumberStatusLabel.Text = "Serial Number : ";
            // 
            // toolStripStatusSerialNumber
            // 
            toolStripStatusSerialNumber.Name = "toolStripStatusSerialNumber";
            toolStripStatusSerialNumber.Size = new Size(32, 17);
            toolStripStatusSerialNumber.Text = "?????";
            // 
            // toolStripStatusDeraggerVersion
            // 
            toolStripStatusDeraggerVersion.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripStatusDeraggerVersion.Name = "toolStripStatusDeraggerVersion";
            toolStripStatusDeraggerVersion.Size = new Size(0, 17);
            toolStripStatusDeraggerVersion.Visible = false;
            // 
            // toolStripStatusFirmwareVersionLabel
            // 
            toolStripStatusFirmwareVersionLabel.Name = "toolStripStatusFirmwareVersionLabel";
            toolStripStatusFirmwareVersionLabel.Size = new Size(97, 17);
            toolStripStatusFirmwareVersionLabel.Text = "Firmware Version";
            toolStripStatusFirmwareVersionLabel.MouseUp += toolStripStatusFirmwareVersionLabel_MouseUp;
            // 
            // toolStripStatusFirmwareVersion
            // 
            toolStripStatusFirmwareVersion.Name = "toolStripStatusFirmwareVersion";
            toolStripStatusFirmwareVersion.Size = new Size(43, 17);
            toolStripStatusFirmwareVersion.Text = "??.??.??";
            // 
            // toolStripStatusHardwareRevisionLabel
            // 
            toolStripStatusHardwareRevisionLabel.Name = "toolStripStatusHardwareRevisionLabel";
            toolStripStatusHardwareRevisionLabel.Size = new Size(105, 17);
            toolStripStatusHardwareRevisionLabel.Text = "Hardware Revision";
            // 
            // toolStripStatusHardwareRevision
            // 
            toolStripStatusHardwareRevision.Name = "toolStripStatusHardwareRevision";
            toolStripStatusHardwareRevision.Size = new Size(30, 17);
            toolStripStatusHardwareRevision.Text = "??.??";
            // 
            // panelDeragger
            // 
            panelDeragger.BackColor = Color.Transparent;
            panelDeragger.Controls.Add(pictureBoxDeragger);
            panelDeragger.Controls.Add(menuStripMain);
            panelDeragger.Dock = DockStyle.Top;
            panelDeragger.Location = new Point(0, 0);
            panelDeragger.Name = "panelDeragger";
            panelDeragger.Size = new Size(784, 114);
            panelDeragger.TabIndex = 1;
            // 
            // pictureBoxDeragger
            // 
            pictureBoxDeragger.BackColor = Color.Transparent;
            pictureBoxDeragger.BackgroundImageLayout = ImageLayout.None;
            pictureBoxDeragger.Dock = DockStyle.Top;
            pictureBoxDeragger.Image = Resources.LorlaroControlsTransparent;
            pictureBoxDeragger.Location = new Point(0, 24);
            pictureBoxDeragger.Margin = new Padding(12);
            pictureBoxDeragger.Name = "pictureBoxDeragger";
            pictureBoxDeragger.Size = new Size(784, 93);
            pictureBoxDeragger.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxDeragger.TabIndex = 0;
            pictureBoxDeragger.TabStop = false;
            pictureBoxDeragger.Click += pictureBoxDeragger_Click;
            // 
            // menuStripMain
            // 
            menuStripMain.BackColor = Color.Transparent;
            menuStripMain.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, communicationsToolStripMenuItem, setRTCToolStripMenuItem, testDocumentToolStripMenuItem, readManualToolStripMenuItem, firmwareToolStripMenuItem, aboutToolStripMenuItem });
            menuStripMain.Location = new Point(0, 0);
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Size = new Size(784, 24);
            menuStripMain.TabIndex = 1;
            menuStripMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openToolStripMenuItem, saveToolStripMenuItem, openAppDataFolderToolStripMenuItem, toolStripSeparator1, checkForUpdateToolStripMenuItem, toolStripSeparator3, sendUnsentEmailsToolStripMenuItem, toolStripSeparatorFile, exitToolStripMenuItem, PowerMonToolStripMenuItem, LiteToolStripMenuItem, PlusToolStripMenuItem, velviriaToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            fileToolStripMenuItem.Click += fileToolStripMenuItem_Click;
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.Size = new Size(210, 22);
            openToolStripMenuItem.Text = "Open settings file";
            openToolStripMenuItem.Click += openToolStripMenuItem_Click;
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.Size = new Size(210, 22);
            saveToolStripMenuItem.Text = "Save to settings file";
            saveToolStripMenuItem.Click += saveToolStripMenuItem_Click;
            // 
            // openAppDataFolderToolStripMenuItem
            // 
            openAppDataFolderToolStripMenuItem.Name = "openAppDataFolderToolStripMenuItem";
            openAppDataFolderToolStripMenuItem.Size = new Size(210, 22);
            openAppDataFolderToolStripMenuItem.Text = "Open App data folder";
            openAppDataFolderToolStripMenuItem.Click += openAppDataFolderToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(207, 6);
            // 
            // checkForUpdateToolStripMenuItem
            // 
            checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
            checkForUpdateToolStripMenuItem.Size = new Size(210, 22);
            checkForUpdateToolStripMenuItem.Text = "Check for update";
            checkForUpdateToolStripMenuItem.Click += checkForUpdateToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(207, 6);
            // 
            // sendUnsentEmailsToolStripMenuItem
            // 
            sendUnsentEmailsToolStripMenuItem.Name = "sendUnsentEmailsToolStripMenuItem";
            sendUnsentEmailsToolStripMenuItem.Size = new Size(210, 22);
            sendUnsentEmailsToolStripMenuItem.Text = "Send unsent service Email";
            sendUnsentEmailsToolStripMenuItem.Click += sendUnsentEmailsToolStripMenuItem_Click;
            // 
            // toolStripSeparatorFile
            // 
            toolStripSeparatorFile.Name = "toolStripSeparatorFile";
            toolStripSeparatorFile.Size = new Size(207, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new Size(210, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // PowerMonToolStripMenuItem
            // 
            PowerMonToolStripMenuItem.Name = "PowerMonToolStripMenuItem";
            PowerMonToolStripMenuItem.Size = new Size(210, 22);
            PowerMonToolStripMenuItem.Text = "PM";
            PowerMonToolStripMenuItem.Visible = false;
            PowerMonToolStripMenuItem.Click += PowerMonToolStripMenuItem_Click;
            // 
            // LiteToolStripMenuItem
            // 
            LiteToolStripMenuItem.Name = "LiteToolStripMenuItem";
            LiteToolStripMenuItem.Size = new Size(210, 22);
            LiteToolStripMenuItem.Text = "Lite";
            LiteToolStripMenuItem.Visible = false;
            LiteToolStripMenuItem.Click += LiteToolStripMenuItem_Click;
            // 
            // PlusToolStripMenuItem
            // 
            PlusToolStripMenuItem.Name = "PlusToolStripMenuItem";
            PlusToolStripMenuItem.Size = new Size(210, 22);
            PlusToolStripMenuItem.Text = "DR+";
            PlusToolStripMenuItem.Visible = false;
            PlusToolStripMenuItem.Click += PlusToolStripMenuItem_Click;
            // 
            // velviriaToolStripMenuItem
            // 
            velviriaToolStripMenuItem.Name = "velviriaToolStripMenuItem";
            velviriaToolStripMenuItem.Size = new Size(210, 22);
            velviriaToolStripMenuItem.Text = "Velviria";
            velviriaToolStripMenuItem.Visible = false;
            velviriaToolStripMenuItem.Click += velviriaToolStripMenuItem_Click;
            // 
            // communicationsToolStripMenuItem
            // 
            communicationsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { pCConnectToolStripMenuItem, IPConnectToolStripMenuItem, pCDisconnectToolStripMenuItem, offlineLoginToolStripMenuItem, autoReadEnabledToolStripMenuItem, enableWriteConfirmation, autoReconnectToolStripMenuItem, toolStripSeparator2, modbusPeekToolStripMenuItem, stopwatchToolStripMenuItem });
            communicationsToolStripMenuItem.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            communicationsToolStripMenuItem.Name = "communicationsToolStripMenuItem";
            communicationsToolStripMenuItem.Size = new Size(110, 20);
            communicationsToolStripMenuItem.Text = "Communications";
            // 
            // pCConnectToolStripMenuItem
            // 
            pCConnectToolStripMenuItem.Name = "pCConnectToolStripMenuItem";
            pCConnectToolStripMenuItem.Size = new Size(221, 22);
            pCConnectToolStripMenuItem.Text = "Serial Connect";
            pCConnectToolStripMenuItem.Click += pCConnectToolStripMenuItem_Click;
            // 
            // IPConnectToolStripMenuItem
            // 
            IPConnectToolStripMenuItem.Name = "IPConnectToolStripMenuItem";
            IPConnectToolStripMenuItem.Size = new Size(221, 22);
            IPConnectToolStripMenuItem.Text = "TCP Connect";
            IPConnectToolStripMenuItem.Click += IPConnectToolStripMenuItem_Click;
            // 
            // pCDisconnectToolStripMenuItem
            // 
            pCDisconnectToolStripMenuItem.Enabled = false;
            pCDisconnectToolStripMenuItem.Name = "pCDisconnectToolStripMenuItem";
            pCDisconnectToolStripMenuItem.Size = new Size(221, 22);
            pCDisconnectToolStripMenuItem.Text = "PC Disconnect";
            pCDisconnectToolStripMenuItem.Click += pCDisconnectToolStripMenuItem_Click;
            // 
            // offlineLoginToolStripMenuItem
            // 
            offlineLoginToolStripMenuItem.Name = "offlineLoginToolStripMenuItem";
            offlineLoginToolStripMenuItem.Size = new Size(221, 22);
            offlineLoginToolStripMenuItem.Text = "Offline Login";
            offlineLoginToolStripMenuItem.Click += offlineLoginToolStripMenuItem_Click;
            // 
            // autoReadEnabledToolStripMenuItem
            // 
            autoReadEnabledToolStripMenuItem.Checked = true;
            autoReadEnabledToolStripMenuItem.CheckOnClick = true;
            autoReadEnabledToolStripMenuItem.CheckState = CheckState.Checked;
            autoReadEnabledToolStripMenuItem.Name = "autoReadEnabledToolStripMenuItem";
            autoReadEnabledToolStripMenuItem.Size = new Size(221, 22);
            autoReadEnabledToolStripMenuItem.Text = "Auto Read Enabled";
            autoReadEnabledToolStripMenuItem.CheckedChanged += autoReadEnabledToolStripMenuItem_CheckedChanged;
            // 
            // enableWriteConfirmation
            // 
            enableWriteConfirmation.Checked = true;
            enableWriteConfirmation.CheckOnClick = true;
            enableWriteConfirmation.CheckState = CheckState.Checked;
            enableWriteConfirmation.Name = "enableWriteConfirmation";
            enableWriteConfirmation.Size = new Size(221, 22);
            enableWriteConfirmation.Text = "Write Confirmation Enabled";
            // 
            // autoReconnectToolStripMenuItem
            // 
            autoReconnectToolStripMenuItem.Checked = true;
            autoReconnectToolStripMenuItem.CheckOnClick = true;
            autoReconnectToolStripMenuItem.CheckState = CheckState.Checked;
            autoReconnectToolStripMenuItem.Name = "autoReconnectToolStripMenuItem";
            autoReconnectToolStripMenuItem.Size = new Size(221, 22);
            autoReconnectToolStripMenuItem.Text = "Auto Reconnect";
            autoReconnectToolStripMenuItem.CheckedChanged += autoReconnectToolStripMenuItem_CheckedChanged;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(218, 6);
            // 
            // modbusPeekToolStripMenuItem
            // 
            modbusPeekToolStripMenuItem.Name = "modbusPeekToolStripMenuItem";
            modbusPeekToolStripMenuItem.Size = new Size(221, 22);
            modbusPeekToolStripMenuItem.Text = "Modbus Peek";
            modbusPeekToolStripMenuItem.Visible = false;
            modbusPeekToolStripMenuItem.Click += modbusPeekToolStripMenuItem_Click;
            // 
            // stopwatchToolStripMenuItem
            // 
            stopwatchToolStripMenuItem.Name = "stopwatchToolStripMenuItem";
            stopwatchToolStripMenuItem.Size = new Size(221, 22);
            stopwatchToolStripMenuItem.Text = "Stopwatch";
            stopwatchToolStripMenuItem.Click += stopwatchToolStripMenuItem_Click;
            // 
            // setRTCToolStripMenuItem
            // 
            setRTCToolStripMenuItem.Name = "setRTCToolStripMenuItem";
            setRTCToolStripMenuItem.Size = new Size(57, 20);
            setRTCToolStripMenuItem.Text = "Set RTC";
            setRTCToolStripMenuItem.Click += setRTCToolStripMenuItem_Click;
            // 
            // testDocumentToolStripMenuItem
            // 
            testDocumentToolStripMenuItem.Name = "testDocumentToolStripMenuItem";
            testDocumentToolStripMenuItem.Size = new Size(98, 20);
            testDocumentToolStripMenuItem.Text = "Test Document";
            testDocumentToolStripMenuItem.Click += testDocumentToolStripMenuItem_Click;
            // 
            // readManualToolStripMenuItem
            // 
            readManualToolStripMenuItem.Name = "readManualToolStripMenuItem";
            readManualToolStripMenuItem.Size = new Size(88, 20);
            readManualToolStripMenuItem.Text = "Read Manual";
            readManualToolStripMenuItem.Click += readManualToolStripMenuItem_Click;
            // 
            // firmwareToolStripMenuItem
            // 
            firmwareToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { deraggerToolStripMenuItem, keypadToolStripMenuItem, advancedKeypadToolStripMenuItem });
            firmwareToolStripMenuItem.Name = "firmwareToolStripMenuItem";
            firmwareToolStripMenuItem.Size = new Size(110, 20);
            firmwareToolStripMenuItem.Text = "Firmware Utilities";
            // 
            // deraggerToolStripMenuItem
            // 
            deraggerToolStripMenuItem.Name = "deraggerToolStripMenuItem";
            deraggerToolStripMenuItem.Size = new Size(306, 22);
            deraggerToolStripMenuItem.Text = "Restore/Upload Deragger Firmware";
            deraggerToolStripMenuItem.Click += deraggerToolStripMenuItem_Click;
            // 
            // keypadToolStripMenuItem
            // 
            keypadToolStripMenuItem.Name = "keypadToolStripMenuItem";
            keypadToolStripMenuItem.Size = new Size(306, 22);
            keypadToolStripMenuItem.Text = "Restore/Upload Keypad Firmware";
            keypadToolStripMenuItem.Click += keypadToolStripMenuItem_Click;
            // 
            // advancedKeypadToolStripMenuItem
            // 
            advancedKeypadToolStripMenuItem.Name = "advancedKeypadToolStripMenuItem";
            advancedKeypadToolStripMenuItem.Size = new Size(306, 22);
            advancedKeypadToolStripMenuItem.Text = "Restore/Upload Advanced Keypad Firmware";
            advancedKeypadToolStripMenuItem.Click += advancedKeypadToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(52, 20);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // panelLorlaro
            // 
            panelLorlaro.BackColor = Color.Transparent;
            panelLorlaro.BackgroundImageLayout = ImageLayout.None;
            panelLorlaro.Controls.Add(buttonBasicFunction);
            panelLorlaro.Controls.Add(buttonSkip);
            panelLorlaro.Controls.Add(buttonGuidedCommission);
            panelLorlaro.Controls.Add(buttonBack);
            panelLorlaro.Controls.Add(buttonNext);
            panelLorlaro.Controls.Add(buttonCheckCTOrientation);
            panelLorlaro.Controls.Add(buttonDigitalAssignment);
            panelLorlaro.Controls.Add(pictureBoxLorlaro);
            panelLorlaro.Controls.Add(buttonDefaults);
            panelLorlaro.Controls.Add(buttonReadAll);
            panelLorlaro.Controls.Add(buttonWriteAll);
            panelLorlaro.Controls.Add(buttonHome);
            panelLorlaro.Controls.Add(buttonRead);
            panelLorlaro.Controls.Add(buttonWrite);
            panelLorlaro.Controls.Add(buttonMotorProtection);
            panelLorlaro.Controls.Add(btnAdvancedSettings);
            panelLorlaro.Controls.Add(buttonApps);
            panelLorlaro.Dock = DockStyle.Bottom;
            panelLorlaro.Location = new Point(0, 428);
            panelLorlaro.Name = "panelLorlaro";
            panelLorlaro.Size = new Size(784, 111);
            panelLorlaro.TabIndex = 2;
            // 
            // buttonBasicFunction
            // 
            buttonBasicFunction.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonBasicFunction.Location = new Point(130, 57);
            buttonBasicFunction.Name = "buttonBasicFunction";
            buttonBasicFunction.Size = new Size(112, 44);
            buttonBasicFunction.TabIndex = 9;
            buttonBasicFunction.Text = "Basic Function";
            buttonBasicFunction.UseVisualStyleBackColor = true;
            buttonBasicFunction.Visible = false;
            buttonBasicFunction.Click += buttonBasicFunction_Click;
            // 
            // buttonSkip
            // 
            buttonSkip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSkip.BackColor = SystemColors.Control;
            buttonSkip.Enabled = false;
            buttonSkip.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonSkip.Location = new Point(669, 57);
            buttonSkip.Name = "buttonSkip";
            buttonSkip.Size = new Size(112, 44);
            buttonSkip.TabIndex = 14;
            buttonSkip.Text = "Skip >>";
            buttonSkip.UseVisualStyleBackColor = false;
            buttonSkip.Click += buttonSkip_Click;
            // 
            // buttonGuidedCommission
            // 
            buttonGuidedCommission.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonGuidedCommission.BackColor = SystemColors.Control;
            buttonGuidedCommission.Enabled = false;
            buttonGuidedCommission.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonGuidedCommission.Location = new Point(433, 7);
            buttonGuidedCommission.Name = "buttonGuidedCommission";
            buttonGuidedCommission.Size = new Size(112, 44);
            buttonGuidedCommission.TabIndex = 13;
            buttonGuidedCommission.Text = "Guided Commissioning";
            buttonGuidedCommission.UseVisualStyleBackColor = false;
            buttonGuidedCommission.Click += buttonGuidedCommission_Click;
            // 
            // buttonBack
            // 
            buttonBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonBack.BackColor = SystemColors.Control;
            buttonBack.Enabled = false;
            buttonBack.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonBack.Location = new Point(551, 7);
            buttonBack.Name = "buttonBack";
            buttonBack.Size = new Size(112, 44);
            buttonBack.TabIndex = 11;
            buttonBack.Text = "<< Back";
            buttonBack.UseVisualStyleBackColor = false;
            buttonBack.Click += buttonBack_Click;
            // 
            // buttonNext
            // 
            buttonNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonNext.BackColor = SystemColors.Control;
            buttonNext.Enabled = false;
            buttonNext.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonNext.Location = new Point(669, 7);
            buttonNext.Name = "buttonNext";
            buttonNext.Size = new Size(112, 44);
            buttonNext.TabIndex = 10;
            buttonNext.Text = "Next >>";
            buttonNext.UseVisualStyleBackColor = false;
            buttonNext.Click += buttonNext_Click;
            // 
            // buttonCheckCTOrientation
            // 
            buttonCheckCTOrientation.BackColor = SystemColors.Control;
            buttonCheckCTOrientation.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonCheckCTOrientation.Location = new Point(248, 57);
            buttonCheckCTOrientation.Name = "buttonCheckCTOrientation";
            buttonCheckCTOrientation.Size = new Size(112, 44);
            buttonCheckCTOrientation.TabIndex = 9;
            buttonCheckCTOrientation.Text = "Check CT Orientation !";
            buttonCheckCTOrientation.UseVisualStyleBackColor = false;
            buttonCheckCTOrientation.Visible = false;
            buttonCheckCTOrientation.Click += buttonCheckCTOrientation_Click;
            // 
            // buttonDigitalAssignment
            // 
            buttonDigitalAssignment.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonDigitalAssignment.Location = new Point(130, 57);
            buttonDigitalAssignment.Name = "buttonDigitalAssignment";
            buttonDigitalAssignment.Size = new Size(112, 44);
            buttonDigitalAssignment.TabIndex = 8;
            buttonDigitalAssignment.Text = "Digital Assignment";
            buttonDigitalAssignment.UseVisualStyleBackColor = true;
            buttonDigitalAssignment.Visible = false;
            buttonDigitalAssignment.Click += buttonDigitalAssignment_Click;
            // 
            // pictureBoxLorlaro
            // 
            pictureBoxLorlaro.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            pictureBoxLorlaro.BackColor = Color.Transparent;
            pictureBoxLorlaro.BackgroundImageLayout = ImageLayout.Center;
            pictureBoxLorlaro.Image = Resources.LorlaroControlsT3;
            pictureBoxLorlaro.Location = new Point(390, 54);
            pictureBoxLorlaro.Name = "pictureBoxLorlaro";
            pictureBoxLorlaro.Size = new Size(273, 54);
            pictureBoxLorlaro.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxLorlaro.TabIndex = 0;
            pictureBoxLorlaro.TabStop = false;
            // 
            // buttonDefaults
            // 
            buttonDefaults.BackColor = Color.Transparent;
            buttonDefaults.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonDefaults.Location = new Point(248, 6);
            buttonDefaults.Name = "buttonDefaults";
            buttonDefaults.Size = new Size(112, 43);
            buttonDefaults.TabIndex = 2;
            buttonDefaults.Text = "Load DRG File Settings";
            buttonDefaults.UseVisualStyleBackColor = false;
            buttonDefaults.Click += buttonDefaults_Click;
            // 
            // buttonReadAll
            // 
            buttonReadAll.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonReadAll.Location = new Point(12, 6);
            buttonReadAll.Name = "buttonReadAll";
            buttonReadAll.Size = new Size(112, 44);
            buttonReadAll.TabIndex = 5;
            buttonReadAll.Text = "Read All Settings";
            buttonReadAll.UseVisualStyleBackColor = true;
            buttonReadAll.Visible = false;
            buttonReadAll.Click += buttonReadAll_Click;
            // 
            // buttonWriteAll
            // 
            buttonWriteAll.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonWriteAll.Location = new Point(130, 7);
            buttonWriteAll.Name = "buttonWriteAll";
            buttonWriteAll.Size = new Size(112, 44);
            buttonWriteAll.TabIndex = 6;
            buttonWriteAll.Text = "Write All Settings";
            buttonWriteAll.UseVisualStyleBackColor = true;
            buttonWriteAll.Visible = false;
            buttonWriteAll.Click += buttonWriteAll_Click;
            // 
            // buttonHome
            // 
            buttonHome.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonHome.Location = new Point(12, 57);
            buttonHome.Name = "buttonHome";
            buttonHome.Size = new Size(112, 44);
            buttonHome.TabIndex = 3;
            buttonHome.Text = "Home";
            buttonHome.UseVisualStyleBackColor = true;
            buttonHome.Click += buttonHome_Click;
            // 
            // buttonRead
            // 
            buttonRead.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonRead.Location = new Point(12, 6);
            buttonRead.Name = "buttonRead";
            buttonRead.Size = new Size(112, 44);
            buttonRead.TabIndex = 0;
            buttonRead.Text = "Read";
            buttonRead.UseVisualStyleBackColor = true;
            buttonRead.Visible = false;
            buttonRead.Click += buttonRead_Click;
            // 
            // buttonWrite
            // 
            buttonWrite.BackColor = Color.Transparent;
            buttonWrite.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonWrite.Location = new Point(130, 6);
            buttonWrite.Name = "buttonWrite";
            buttonWrite.Size = new Size(112, 43);
            buttonWrite.TabIndex = 1;
            buttonWrite.Text = "Write";
            buttonWrite.UseVisualStyleBackColor = false;
            buttonWrite.Visible = false;
            buttonWrite.Click += buttonWrite_Click;
            // 
            // buttonMotorProtection
            // 
            buttonMotorProtection.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonMotorProtection.Location = new Point(130, 57);
            buttonMotorProtection.Name = "buttonMotorProtection";
            buttonMotorProtection.Size = new Size(112, 44);
            buttonMotorProtection.TabIndex = 7;
            buttonMotorProtection.Text = "Motor Protection";
            buttonMotorProtection.UseVisualStyleBackColor = true;
            buttonMotorProtection.Visible = false;
            buttonMotorProtection.Click += buttonMotorProtection_Click;
            // 
            // btnAdvancedSettings
            // 
            btnAdvancedSettings.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdvancedSettings.Location = new Point(130, 57);
            btnAdvancedSettings.Name = "btnAdvancedSettings";
            btnAdvancedSettings.Size = new Size(112, 44);
            btnAdvancedSettings.TabIndex = 7;
            btnAdvancedSettings.Text = "Advanced Settings";
            btnAdvancedSettings.UseVisualStyleBackColor = true;
            btnAdvancedSettings.Visible = false;
            btnAdvancedSettings.Click += btnAdvancedSettings_Click;
            // 
            // buttonApps
            // 
            buttonApps.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonApps.Location = new Point(130, 57);
            buttonApps.Name = "buttonApps";
            buttonApps.Size = new Size(112, 44);
            buttonApps.TabIndex = 4;
            buttonApps.Text = "Applications";
            buttonApps.UseVisualStyleBackColor = true;
            buttonApps.Click += buttonApps_Click;
            // 
            // label1
            // 
            label1.Location = new Point(12, 258);
            label1.Name = "label1";
            label1.Size = new Size(186, 44);
            label1.TabIndex = 0;
            label1.Text = "Note there are several buttons below on top of eachother. Only 1 visible at a time  !";
            label1.Visible = false;
            // 
            // panelMain
            // 
            panelMain.BackColor = Color.Transparent;
            panelMain.BackgroundImageLayout = ImageLayout.None;
            panelMain.Controls.Add(label1);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 114);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(784, 314);
            panelMain.TabIndex = 1;
            panelMain.ControlAdded += panelMain_ControlAdded;
            // 
            // timerStatus
            // 
            timerStatus.Interval = 1000;
            timerStatus.Tick += timerStatus_Tick;
            // 
            // DeraggerCommsMessageTimer
            // 
            DeraggerCommsMessageTimer.Enabled = true;
            DeraggerCommsMessageTimer.Tick += DeraggerCommsMessageTimer_Tick;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(784, 561);
            Controls.Add(panelMain);
            Controls.Add(panelLorlaro);
            Controls.Add(panelDeragger);
            Controls.Add(statusStripMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(800, 600);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Deragger";
            FormClosing += MainForm_FormClosing;
            Load += MainForm_Load;
            statusStripMain.ResumeLayout(false);
            statusStripMain.PerformLayout();
            panelDeragger.ResumeLayout(false);
            panelDeragger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeragger).EndInit();
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            panelLorlaro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxLorlaro).EndInit();
            panelMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
