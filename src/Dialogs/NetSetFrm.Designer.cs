namespace RalroNix.Dialogs
{
    partial class NetSetFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) this.Hide();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetSetFrm));
            this.label57 = new System.Windows.Forms.Label();
            this.tbOtherIP1 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tbOtherIP2 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbOtherIP3 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbOtherIP4 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbOtherPort1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbOtherPort2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbOtherPort3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbOtherPort4 = new System.Windows.Forms.TextBox();
            this.tbOtherPort5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbOtherIP5 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cboConnectModel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tbDNS1 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbDNS = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbMask = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tbD = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tbIPAddr = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbUserIP = new System.Windows.Forms.RadioButton();
            this.tbTCPPort = new System.Windows.Forms.TextBox();
            this.rbAutoIP = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.cboCanHeartBeat2 = new System.Windows.Forms.ComboBox();
            this.tbCenPort2 = new System.Windows.Forms.TextBox();
            this.cboCanDisconnect2 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbCanDisconnect2 = new System.Windows.Forms.TextBox();
            this.tbCenIP2 = new System.Windows.Forms.TextBox();
            this.tbCenRegister2 = new System.Windows.Forms.TextBox();
            this.tbCanHeartBeat2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cboCenRegister2 = new System.Windows.Forms.ComboBox();
            this.cboCanRegisterACK2 = new System.Windows.Forms.ComboBox();
            this.cboCanHeartBeatACK2 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbCanRegisterACK2 = new System.Windows.Forms.TextBox();
            this.tbCanHeartBeatACK2 = new System.Windows.Forms.TextBox();
            this.cboCanHeartBeat1 = new System.Windows.Forms.ComboBox();
            this.cboCanDisconnect1 = new System.Windows.Forms.ComboBox();
            this.tbCenIP1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbCanDisconnect1 = new System.Windows.Forms.TextBox();
            this.tbCenRegister1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cboCenRegister1 = new System.Windows.Forms.ComboBox();
            this.cboCanHeartBeatACK1 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbCanHeartBeatACK1 = new System.Windows.Forms.TextBox();
            this.tbCanRegisterACK1 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cboCanRegisterACK1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbCanHeartBeat1 = new System.Windows.Forms.TextBox();
            this.tbCenPort1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbReSendTime = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tbREConnectTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboStrategy = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbHBTime = new System.Windows.Forms.TextBox();
            this.gbActionConnect = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox_MQTT = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox_report = new System.Windows.Forms.TextBox();
            this.nsRetransmit = new System.Windows.Forms.CheckBox();
            this.textBox_Workpass = new System.Windows.Forms.TextBox();
            this.textBox_MQTT_Username = new System.Windows.Forms.TextBox();
            this.textBox_MQTT_ID = new System.Windows.Forms.TextBox();
            this.textBox_PostTopic = new System.Windows.Forms.TextBox();
            this.textBox_SubscribeTopics = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbActionConnect.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_MQTT.SuspendLayout();
            this.SuspendLayout();
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label57.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label57.Location = new System.Drawing.Point(137, 14);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(91, 24);
            this.label57.TabIndex = 129;
            this.label57.Text = "从机IP1：";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherIP1
            // 
            this.tbOtherIP1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherIP1.Location = new System.Drawing.Point(213, 11);
            this.tbOtherIP1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherIP1.MaxLength = 15;
            this.tbOtherIP1.Name = "tbOtherIP1";
            this.tbOtherIP1.Size = new System.Drawing.Size(164, 31);
            this.tbOtherIP1.TabIndex = 130;
            this.tbOtherIP1.Text = "0.0.0.0";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label58.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label58.Location = new System.Drawing.Point(137, 37);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(91, 24);
            this.label58.TabIndex = 134;
            this.label58.Text = "从机IP2：";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherIP2
            // 
            this.tbOtherIP2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherIP2.Location = new System.Drawing.Point(213, 34);
            this.tbOtherIP2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherIP2.MaxLength = 15;
            this.tbOtherIP2.Name = "tbOtherIP2";
            this.tbOtherIP2.Size = new System.Drawing.Size(164, 31);
            this.tbOtherIP2.TabIndex = 135;
            this.tbOtherIP2.Text = "0.0.0.0";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label59.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label59.Location = new System.Drawing.Point(137, 60);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(91, 24);
            this.label59.TabIndex = 139;
            this.label59.Text = "从机IP3：";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherIP3
            // 
            this.tbOtherIP3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherIP3.Location = new System.Drawing.Point(213, 57);
            this.tbOtherIP3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherIP3.MaxLength = 15;
            this.tbOtherIP3.Name = "tbOtherIP3";
            this.tbOtherIP3.Size = new System.Drawing.Size(164, 31);
            this.tbOtherIP3.TabIndex = 140;
            this.tbOtherIP3.Text = "0.0.0.0";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label60.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label60.Location = new System.Drawing.Point(137, 83);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(91, 24);
            this.label60.TabIndex = 144;
            this.label60.Text = "从机IP4：";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherIP4
            // 
            this.tbOtherIP4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherIP4.Location = new System.Drawing.Point(213, 80);
            this.tbOtherIP4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherIP4.MaxLength = 15;
            this.tbOtherIP4.Name = "tbOtherIP4";
            this.tbOtherIP4.Size = new System.Drawing.Size(164, 31);
            this.tbOtherIP4.TabIndex = 145;
            this.tbOtherIP4.Text = "0.0.0.0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label11.Location = new System.Drawing.Point(449, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 24);
            this.label11.TabIndex = 149;
            this.label11.Text = "从机端口1：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherPort1
            // 
            this.tbOtherPort1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherPort1.Location = new System.Drawing.Point(538, 11);
            this.tbOtherPort1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherPort1.MaxLength = 5;
            this.tbOtherPort1.Name = "tbOtherPort1";
            this.tbOtherPort1.Size = new System.Drawing.Size(73, 31);
            this.tbOtherPort1.TabIndex = 150;
            this.tbOtherPort1.Text = "502";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label12.Location = new System.Drawing.Point(449, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 24);
            this.label12.TabIndex = 151;
            this.label12.Text = "从机端口2：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherPort2
            // 
            this.tbOtherPort2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherPort2.Location = new System.Drawing.Point(538, 34);
            this.tbOtherPort2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherPort2.MaxLength = 5;
            this.tbOtherPort2.Name = "tbOtherPort2";
            this.tbOtherPort2.Size = new System.Drawing.Size(73, 31);
            this.tbOtherPort2.TabIndex = 152;
            this.tbOtherPort2.Text = "502";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label13.Location = new System.Drawing.Point(449, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 24);
            this.label13.TabIndex = 153;
            this.label13.Text = "从机端口3：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherPort3
            // 
            this.tbOtherPort3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherPort3.Location = new System.Drawing.Point(538, 57);
            this.tbOtherPort3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherPort3.MaxLength = 5;
            this.tbOtherPort3.Name = "tbOtherPort3";
            this.tbOtherPort3.Size = new System.Drawing.Size(73, 31);
            this.tbOtherPort3.TabIndex = 154;
            this.tbOtherPort3.Text = "502";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label14.Location = new System.Drawing.Point(449, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 24);
            this.label14.TabIndex = 155;
            this.label14.Text = "从机端口4：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherPort4
            // 
            this.tbOtherPort4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherPort4.Location = new System.Drawing.Point(538, 80);
            this.tbOtherPort4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherPort4.MaxLength = 5;
            this.tbOtherPort4.Name = "tbOtherPort4";
            this.tbOtherPort4.Size = new System.Drawing.Size(73, 31);
            this.tbOtherPort4.TabIndex = 156;
            this.tbOtherPort4.Text = "502";
            // 
            // tbOtherPort5
            // 
            this.tbOtherPort5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherPort5.Location = new System.Drawing.Point(538, 102);
            this.tbOtherPort5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherPort5.MaxLength = 5;
            this.tbOtherPort5.Name = "tbOtherPort5";
            this.tbOtherPort5.Size = new System.Drawing.Size(73, 31);
            this.tbOtherPort5.TabIndex = 167;
            this.tbOtherPort5.Text = "502";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label18.Location = new System.Drawing.Point(449, 106);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(111, 24);
            this.label18.TabIndex = 166;
            this.label18.Text = "从机端口5：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOtherIP5
            // 
            this.tbOtherIP5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbOtherIP5.Location = new System.Drawing.Point(213, 102);
            this.tbOtherIP5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbOtherIP5.MaxLength = 15;
            this.tbOtherIP5.Name = "tbOtherIP5";
            this.tbOtherIP5.Size = new System.Drawing.Size(164, 31);
            this.tbOtherIP5.TabIndex = 162;
            this.tbOtherIP5.Text = "0.0.0.0";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label61.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label61.Location = new System.Drawing.Point(137, 106);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(91, 24);
            this.label61.TabIndex = 161;
            this.label61.Text = "从机IP5：";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox1.Location = new System.Drawing.Point(206, 12);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(141, 28);
            this.checkBox1.TabIndex = 234;
            this.checkBox1.Text = "主动连接：   ";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cboConnectModel
            // 
            this.cboConnectModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnectModel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboConnectModel.FormattingEnabled = true;
            this.cboConnectModel.Items.AddRange(new object[] {
            "Modbus RTU over TCP",
            "Modbus TCP",
            "MQTT"});
            this.cboConnectModel.Location = new System.Drawing.Point(560, 6);
            this.cboConnectModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboConnectModel.Name = "cboConnectModel";
            this.cboConnectModel.Size = new System.Drawing.Size(184, 32);
            this.cboConnectModel.TabIndex = 230;
            this.cboConnectModel.SelectedIndexChanged += new System.EventHandler(this.cboConnectModel_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(425, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 24);
            this.label4.TabIndex = 229;
            this.label4.Text = "连接模式：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label34.Location = new System.Drawing.Point(36, 75);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(459, 30);
            this.label34.TabIndex = 275;
            this.label34.Text = "提示:如果你要使用指定的IP地址,请从管理员处获得适当的IP设置.";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDNS1
            // 
            this.tbDNS1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbDNS1.Location = new System.Drawing.Point(653, 37);
            this.tbDNS1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbDNS1.MaxLength = 15;
            this.tbDNS1.Name = "tbDNS1";
            this.tbDNS1.Size = new System.Drawing.Size(196, 31);
            this.tbDNS1.TabIndex = 271;
            this.tbDNS1.Text = "0.0.0.0";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label35.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Location = new System.Drawing.Point(531, 37);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(103, 24);
            this.label35.TabIndex = 270;
            this.label35.Text = "次要DNS：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDNS
            // 
            this.tbDNS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbDNS.Location = new System.Drawing.Point(653, 15);
            this.tbDNS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbDNS.MaxLength = 15;
            this.tbDNS.Name = "tbDNS";
            this.tbDNS.Size = new System.Drawing.Size(196, 31);
            this.tbDNS.TabIndex = 266;
            this.tbDNS.Text = "8.8.8.8";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label36.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label36.Location = new System.Drawing.Point(531, 15);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 24);
            this.label36.TabIndex = 265;
            this.label36.Text = "主要DNS：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label36.Click += new System.EventHandler(this.label36_Click);
            // 
            // tbMask
            // 
            this.tbMask.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbMask.Location = new System.Drawing.Point(286, 56);
            this.tbMask.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbMask.MaxLength = 15;
            this.tbMask.Name = "tbMask";
            this.tbMask.Size = new System.Drawing.Size(196, 31);
            this.tbMask.TabIndex = 261;
            this.tbMask.Text = "255.255.255.0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label37.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label37.Location = new System.Drawing.Point(210, 58);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 24);
            this.label37.TabIndex = 260;
            this.label37.Text = "子网掩码：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbD
            // 
            this.tbD.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbD.Location = new System.Drawing.Point(286, 34);
            this.tbD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbD.MaxLength = 15;
            this.tbD.Name = "tbD";
            this.tbD.Size = new System.Drawing.Size(196, 31);
            this.tbD.TabIndex = 256;
            this.tbD.Text = "192.168.1.1";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label38.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label38.Location = new System.Drawing.Point(210, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 24);
            this.label38.TabIndex = 255;
            this.label38.Text = "默认网关：";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIPAddr
            // 
            this.tbIPAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbIPAddr.Location = new System.Drawing.Point(286, 12);
            this.tbIPAddr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbIPAddr.MaxLength = 15;
            this.tbIPAddr.Name = "tbIPAddr";
            this.tbIPAddr.Size = new System.Drawing.Size(196, 31);
            this.tbIPAddr.TabIndex = 251;
            this.tbIPAddr.Text = "192.168.1.2";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label39.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label39.Location = new System.Drawing.Point(210, 17);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 24);
            this.label39.TabIndex = 250;
            this.label39.Text = "IP地址：";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbUserIP);
            this.groupBox1.Controls.Add(this.tbTCPPort);
            this.groupBox1.Controls.Add(this.rbAutoIP);
            this.groupBox1.Controls.Add(this.tbDNS1);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.tbDNS);
            this.groupBox1.Controls.Add(this.tbMask);
            this.groupBox1.Controls.Add(this.tbD);
            this.groupBox1.Controls.Add(this.tbIPAddr);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(935, 100);
            this.groupBox1.TabIndex = 276;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IP获取选择";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // rbUserIP
            // 
            this.rbUserIP.AutoSize = true;
            this.rbUserIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbUserIP.Location = new System.Drawing.Point(16, 45);
            this.rbUserIP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbUserIP.Name = "rbUserIP";
            this.rbUserIP.Size = new System.Drawing.Size(159, 28);
            this.rbUserIP.TabIndex = 1;
            this.rbUserIP.TabStop = true;
            this.rbUserIP.Text = "用户指定IP地址";
            this.rbUserIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbUserIP.UseVisualStyleBackColor = true;
            this.rbUserIP.CheckedChanged += new System.EventHandler(this.rbAutoIP_CheckedChanged);
            // 
            // tbTCPPort
            // 
            this.tbTCPPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbTCPPort.Location = new System.Drawing.Point(717, 65);
            this.tbTCPPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbTCPPort.MaxLength = 5;
            this.tbTCPPort.Name = "tbTCPPort";
            this.tbTCPPort.Size = new System.Drawing.Size(61, 31);
            this.tbTCPPort.TabIndex = 243;
            this.tbTCPPort.Text = "502";
            // 
            // rbAutoIP
            // 
            this.rbAutoIP.AutoSize = true;
            this.rbAutoIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbAutoIP.Location = new System.Drawing.Point(16, 26);
            this.rbAutoIP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbAutoIP.Name = "rbAutoIP";
            this.rbAutoIP.Size = new System.Drawing.Size(159, 28);
            this.rbAutoIP.TabIndex = 0;
            this.rbAutoIP.TabStop = true;
            this.rbAutoIP.Text = "自动获取IP地址";
            this.rbAutoIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbAutoIP.UseVisualStyleBackColor = true;
            this.rbAutoIP.CheckedChanged += new System.EventHandler(this.rbAutoIP_CheckedChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label33.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.Location = new System.Drawing.Point(501, 68);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(210, 24);
            this.label33.TabIndex = 242;
            this.label33.Text = "Modbus TCP监听端口：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCanHeartBeat2
            // 
            this.cboCanHeartBeat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanHeartBeat2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanHeartBeat2.FormattingEnabled = true;
            this.cboCanHeartBeat2.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanHeartBeat2.Location = new System.Drawing.Point(577, 99);
            this.cboCanHeartBeat2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanHeartBeat2.Name = "cboCanHeartBeat2";
            this.cboCanHeartBeat2.Size = new System.Drawing.Size(73, 32);
            this.cboCanHeartBeat2.TabIndex = 290;
            this.cboCanHeartBeat2.TextChanged += new System.EventHandler(this.cboCanHeartBeat2_TextChanged);
            // 
            // tbCenPort2
            // 
            this.tbCenPort2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenPort2.Location = new System.Drawing.Point(577, 32);
            this.tbCenPort2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenPort2.MaxLength = 5;
            this.tbCenPort2.Name = "tbCenPort2";
            this.tbCenPort2.Size = new System.Drawing.Size(119, 31);
            this.tbCenPort2.TabIndex = 280;
            this.tbCenPort2.Text = "4000";
            // 
            // cboCanDisconnect2
            // 
            this.cboCanDisconnect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanDisconnect2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanDisconnect2.FormattingEnabled = true;
            this.cboCanDisconnect2.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanDisconnect2.Location = new System.Drawing.Point(577, 143);
            this.cboCanDisconnect2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanDisconnect2.Name = "cboCanDisconnect2";
            this.cboCanDisconnect2.Size = new System.Drawing.Size(73, 32);
            this.cboCanDisconnect2.TabIndex = 296;
            this.cboCanDisconnect2.TextChanged += new System.EventHandler(this.cboCanDisconnect2_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label17.Location = new System.Drawing.Point(443, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(158, 24);
            this.label17.TabIndex = 20;
            this.label17.Text = "服务器2 IP/域名：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label25.Location = new System.Drawing.Point(443, 58);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(82, 24);
            this.label25.TabIndex = 20;
            this.label25.Text = "注册包：\t";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label15.Location = new System.Drawing.Point(443, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(165, 24);
            this.label15.TabIndex = 20;
            this.label15.Text = "中心服务器端口2：\t";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCanDisconnect2
            // 
            this.tbCanDisconnect2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanDisconnect2.Location = new System.Drawing.Point(655, 142);
            this.tbCanDisconnect2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanDisconnect2.MaxLength = 60;
            this.tbCanDisconnect2.Name = "tbCanDisconnect2";
            this.tbCanDisconnect2.Size = new System.Drawing.Size(119, 31);
            this.tbCanDisconnect2.TabIndex = 295;
            this.tbCanDisconnect2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanDisconnect2_KeyPress);
            // 
            // tbCenIP2
            // 
            this.tbCenIP2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenIP2.Location = new System.Drawing.Point(577, 9);
            this.tbCenIP2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenIP2.MaxLength = 20;
            this.tbCenIP2.Name = "tbCenIP2";
            this.tbCenIP2.Size = new System.Drawing.Size(119, 31);
            this.tbCenIP2.TabIndex = 281;
            this.tbCenIP2.TextChanged += new System.EventHandler(this.tbCenIP2_TextChanged);
            // 
            // tbCenRegister2
            // 
            this.tbCenRegister2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenRegister2.Location = new System.Drawing.Point(655, 54);
            this.tbCenRegister2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenRegister2.MaxLength = 60;
            this.tbCenRegister2.Name = "tbCenRegister2";
            this.tbCenRegister2.Size = new System.Drawing.Size(119, 31);
            this.tbCenRegister2.TabIndex = 283;
            this.tbCenRegister2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCenRegister2_KeyPress);
            // 
            // tbCanHeartBeat2
            // 
            this.tbCanHeartBeat2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanHeartBeat2.Location = new System.Drawing.Point(655, 98);
            this.tbCanHeartBeat2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanHeartBeat2.MaxLength = 60;
            this.tbCanHeartBeat2.Name = "tbCanHeartBeat2";
            this.tbCanHeartBeat2.Size = new System.Drawing.Size(119, 31);
            this.tbCanHeartBeat2.TabIndex = 289;
            this.tbCanHeartBeat2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanHeartBeat2_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label29.Location = new System.Drawing.Point(443, 146);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(118, 24);
            this.label29.TabIndex = 20;
            this.label29.Text = "断开连接包：\t";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label27.Location = new System.Drawing.Point(443, 102);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(82, 24);
            this.label27.TabIndex = 20;
            this.label27.Text = "心跳包：\t";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCenRegister2
            // 
            this.cboCenRegister2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCenRegister2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCenRegister2.FormattingEnabled = true;
            this.cboCenRegister2.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCenRegister2.Location = new System.Drawing.Point(577, 55);
            this.cboCenRegister2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCenRegister2.Name = "cboCenRegister2";
            this.cboCenRegister2.Size = new System.Drawing.Size(73, 32);
            this.cboCenRegister2.TabIndex = 284;
            this.cboCenRegister2.TextChanged += new System.EventHandler(this.cboCenRegister2_TextChanged);
            // 
            // cboCanRegisterACK2
            // 
            this.cboCanRegisterACK2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanRegisterACK2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanRegisterACK2.FormattingEnabled = true;
            this.cboCanRegisterACK2.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanRegisterACK2.Location = new System.Drawing.Point(577, 77);
            this.cboCanRegisterACK2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanRegisterACK2.Name = "cboCanRegisterACK2";
            this.cboCanRegisterACK2.Size = new System.Drawing.Size(73, 32);
            this.cboCanRegisterACK2.TabIndex = 287;
            this.cboCanRegisterACK2.TextChanged += new System.EventHandler(this.cboCanRegisterACK2_TextChanged);
            // 
            // cboCanHeartBeatACK2
            // 
            this.cboCanHeartBeatACK2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanHeartBeatACK2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanHeartBeatACK2.FormattingEnabled = true;
            this.cboCanHeartBeatACK2.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanHeartBeatACK2.Location = new System.Drawing.Point(577, 121);
            this.cboCanHeartBeatACK2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanHeartBeatACK2.Name = "cboCanHeartBeatACK2";
            this.cboCanHeartBeatACK2.Size = new System.Drawing.Size(73, 32);
            this.cboCanHeartBeatACK2.TabIndex = 293;
            this.cboCanHeartBeatACK2.TextChanged += new System.EventHandler(this.cboCanHeartBeatACK2_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label28.Location = new System.Drawing.Point(443, 124);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(118, 24);
            this.label28.TabIndex = 20;
            this.label28.Text = "心跳响应包：\t";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label26.Location = new System.Drawing.Point(443, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(118, 24);
            this.label26.TabIndex = 20;
            this.label26.Text = "注册响应包：\t";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCanRegisterACK2
            // 
            this.tbCanRegisterACK2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanRegisterACK2.Location = new System.Drawing.Point(655, 76);
            this.tbCanRegisterACK2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanRegisterACK2.MaxLength = 60;
            this.tbCanRegisterACK2.Name = "tbCanRegisterACK2";
            this.tbCanRegisterACK2.Size = new System.Drawing.Size(119, 31);
            this.tbCanRegisterACK2.TabIndex = 286;
            this.tbCanRegisterACK2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanRegisterACK2_KeyPress);
            // 
            // tbCanHeartBeatACK2
            // 
            this.tbCanHeartBeatACK2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanHeartBeatACK2.Location = new System.Drawing.Point(655, 120);
            this.tbCanHeartBeatACK2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanHeartBeatACK2.MaxLength = 60;
            this.tbCanHeartBeatACK2.Name = "tbCanHeartBeatACK2";
            this.tbCanHeartBeatACK2.Size = new System.Drawing.Size(119, 31);
            this.tbCanHeartBeatACK2.TabIndex = 292;
            this.tbCanHeartBeatACK2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanHeartBeatACK2_KeyPress);
            // 
            // cboCanHeartBeat1
            // 
            this.cboCanHeartBeat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanHeartBeat1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanHeartBeat1.FormattingEnabled = true;
            this.cboCanHeartBeat1.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanHeartBeat1.Location = new System.Drawing.Point(143, 99);
            this.cboCanHeartBeat1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanHeartBeat1.Name = "cboCanHeartBeat1";
            this.cboCanHeartBeat1.Size = new System.Drawing.Size(73, 32);
            this.cboCanHeartBeat1.TabIndex = 308;
            this.cboCanHeartBeat1.TextChanged += new System.EventHandler(this.cboCanHeartBeat1_TextChanged);
            // 
            // cboCanDisconnect1
            // 
            this.cboCanDisconnect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanDisconnect1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanDisconnect1.FormattingEnabled = true;
            this.cboCanDisconnect1.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanDisconnect1.Location = new System.Drawing.Point(143, 143);
            this.cboCanDisconnect1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanDisconnect1.Name = "cboCanDisconnect1";
            this.cboCanDisconnect1.Size = new System.Drawing.Size(73, 32);
            this.cboCanDisconnect1.TabIndex = 314;
            this.cboCanDisconnect1.TextChanged += new System.EventHandler(this.cboCanDisconnect1_TextChanged);
            // 
            // tbCenIP1
            // 
            this.tbCenIP1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenIP1.Location = new System.Drawing.Point(143, 9);
            this.tbCenIP1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenIP1.MaxLength = 20;
            this.tbCenIP1.Name = "tbCenIP1";
            this.tbCenIP1.Size = new System.Drawing.Size(119, 31);
            this.tbCenIP1.TabIndex = 315;
            this.tbCenIP1.TextChanged += new System.EventHandler(this.tbCenIP1_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label20.Location = new System.Drawing.Point(9, 58);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(82, 24);
            this.label20.TabIndex = 300;
            this.label20.Text = "注册包：\t";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCanDisconnect1
            // 
            this.tbCanDisconnect1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanDisconnect1.Location = new System.Drawing.Point(221, 142);
            this.tbCanDisconnect1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanDisconnect1.MaxLength = 60;
            this.tbCanDisconnect1.Name = "tbCanDisconnect1";
            this.tbCanDisconnect1.Size = new System.Drawing.Size(119, 31);
            this.tbCanDisconnect1.TabIndex = 313;
            this.tbCanDisconnect1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanDisconnect1_KeyPress);
            // 
            // tbCenRegister1
            // 
            this.tbCenRegister1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenRegister1.Location = new System.Drawing.Point(221, 54);
            this.tbCenRegister1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenRegister1.MaxLength = 60;
            this.tbCenRegister1.Name = "tbCenRegister1";
            this.tbCenRegister1.Size = new System.Drawing.Size(119, 31);
            this.tbCenRegister1.TabIndex = 301;
            this.tbCenRegister1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCenRegister1_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label24.Location = new System.Drawing.Point(9, 146);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(118, 24);
            this.label24.TabIndex = 312;
            this.label24.Text = "断开连接包：\t";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCenRegister1
            // 
            this.cboCenRegister1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCenRegister1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCenRegister1.FormattingEnabled = true;
            this.cboCenRegister1.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCenRegister1.Location = new System.Drawing.Point(143, 55);
            this.cboCenRegister1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCenRegister1.Name = "cboCenRegister1";
            this.cboCenRegister1.Size = new System.Drawing.Size(73, 32);
            this.cboCenRegister1.TabIndex = 302;
            this.cboCenRegister1.TextChanged += new System.EventHandler(this.cboCenRegister1_TextChanged);
            // 
            // cboCanHeartBeatACK1
            // 
            this.cboCanHeartBeatACK1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanHeartBeatACK1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanHeartBeatACK1.FormattingEnabled = true;
            this.cboCanHeartBeatACK1.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanHeartBeatACK1.Location = new System.Drawing.Point(143, 121);
            this.cboCanHeartBeatACK1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanHeartBeatACK1.Name = "cboCanHeartBeatACK1";
            this.cboCanHeartBeatACK1.Size = new System.Drawing.Size(73, 32);
            this.cboCanHeartBeatACK1.TabIndex = 311;
            this.cboCanHeartBeatACK1.TextChanged += new System.EventHandler(this.cboCanHeartBeatACK1_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label21.Location = new System.Drawing.Point(9, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(118, 24);
            this.label21.TabIndex = 303;
            this.label21.Text = "注册响应包：\t";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCanHeartBeatACK1
            // 
            this.tbCanHeartBeatACK1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanHeartBeatACK1.Location = new System.Drawing.Point(221, 120);
            this.tbCanHeartBeatACK1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanHeartBeatACK1.MaxLength = 60;
            this.tbCanHeartBeatACK1.Name = "tbCanHeartBeatACK1";
            this.tbCanHeartBeatACK1.Size = new System.Drawing.Size(119, 31);
            this.tbCanHeartBeatACK1.TabIndex = 310;
            this.tbCanHeartBeatACK1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanHeartBeatACK1_KeyPress);
            // 
            // tbCanRegisterACK1
            // 
            this.tbCanRegisterACK1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanRegisterACK1.Location = new System.Drawing.Point(221, 76);
            this.tbCanRegisterACK1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanRegisterACK1.MaxLength = 60;
            this.tbCanRegisterACK1.Name = "tbCanRegisterACK1";
            this.tbCanRegisterACK1.Size = new System.Drawing.Size(119, 31);
            this.tbCanRegisterACK1.TabIndex = 304;
            this.tbCanRegisterACK1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanRegisterACK1_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label23.Location = new System.Drawing.Point(9, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(118, 24);
            this.label23.TabIndex = 309;
            this.label23.Text = "心跳响应包：\t";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCanRegisterACK1
            // 
            this.cboCanRegisterACK1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanRegisterACK1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboCanRegisterACK1.FormattingEnabled = true;
            this.cboCanRegisterACK1.Items.AddRange(new object[] {
            "ASCII",
            "Hex"});
            this.cboCanRegisterACK1.Location = new System.Drawing.Point(143, 77);
            this.cboCanRegisterACK1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboCanRegisterACK1.Name = "cboCanRegisterACK1";
            this.cboCanRegisterACK1.Size = new System.Drawing.Size(73, 32);
            this.cboCanRegisterACK1.TabIndex = 305;
            this.cboCanRegisterACK1.TextChanged += new System.EventHandler(this.cboCanRegisterACK1_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label22.Location = new System.Drawing.Point(9, 102);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 24);
            this.label22.TabIndex = 306;
            this.label22.Text = "心跳包：\t";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCanHeartBeat1
            // 
            this.tbCanHeartBeat1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCanHeartBeat1.Location = new System.Drawing.Point(221, 98);
            this.tbCanHeartBeat1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCanHeartBeat1.MaxLength = 60;
            this.tbCanHeartBeat1.Name = "tbCanHeartBeat1";
            this.tbCanHeartBeat1.Size = new System.Drawing.Size(119, 31);
            this.tbCanHeartBeat1.TabIndex = 307;
            this.tbCanHeartBeat1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCanHeartBeat1_KeyPress);
            // 
            // tbCenPort1
            // 
            this.tbCenPort1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbCenPort1.Location = new System.Drawing.Point(143, 32);
            this.tbCenPort1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbCenPort1.MaxLength = 5;
            this.tbCenPort1.Name = "tbCenPort1";
            this.tbCenPort1.Size = new System.Drawing.Size(119, 31);
            this.tbCenPort1.TabIndex = 299;
            this.tbCenPort1.Text = "4000";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(9, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 24);
            this.label1.TabIndex = 298;
            this.label1.Text = "中心服务器端口1：\t";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label16.Location = new System.Drawing.Point(9, 13);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(158, 24);
            this.label16.TabIndex = 297;
            this.label16.Text = "服务器1 IP/域名：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbReSendTime
            // 
            this.tbReSendTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbReSendTime.Location = new System.Drawing.Point(583, 207);
            this.tbReSendTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbReSendTime.MaxLength = 3;
            this.tbReSendTime.Name = "tbReSendTime";
            this.tbReSendTime.Size = new System.Drawing.Size(73, 31);
            this.tbReSendTime.TabIndex = 325;
            this.tbReSendTime.Text = "3";
            this.tbReSendTime.TextChanged += new System.EventHandler(this.tbReSendTime_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label32.Location = new System.Drawing.Point(443, 211);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 24);
            this.label32.TabIndex = 324;
            this.label32.Text = "重发次数：";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label43.Location = new System.Drawing.Point(662, 247);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(97, 24);
            this.label43.TabIndex = 323;
            this.label43.Text = "(1~999秒)";
            this.label43.Click += new System.EventHandler(this.label43_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label41.Location = new System.Drawing.Point(242, 240);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(119, 24);
            this.label41.TabIndex = 322;
            this.label41.Text = "(10~9999秒)";
            // 
            // tbREConnectTime
            // 
            this.tbREConnectTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbREConnectTime.Location = new System.Drawing.Point(583, 244);
            this.tbREConnectTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbREConnectTime.MaxLength = 4;
            this.tbREConnectTime.Name = "tbREConnectTime";
            this.tbREConnectTime.Size = new System.Drawing.Size(73, 31);
            this.tbREConnectTime.TabIndex = 319;
            this.tbREConnectTime.Text = "180";
            this.tbREConnectTime.TextChanged += new System.EventHandler(this.tbREConnectTime_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(443, 247);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 24);
            this.label3.TabIndex = 318;
            this.label3.Text = "重连时间：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(12, 206);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 24);
            this.label5.TabIndex = 320;
            this.label5.Text = "服务器连接策略：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStrategy
            // 
            this.cboStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrategy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cboStrategy.FormattingEnabled = true;
            this.cboStrategy.Items.AddRange(new object[] {
            "连接时发送一次",
            "每个数据包前插入注册码",
            "同时支持"});
            this.cboStrategy.Location = new System.Drawing.Point(163, 203);
            this.cboStrategy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboStrategy.Name = "cboStrategy";
            this.cboStrategy.Size = new System.Drawing.Size(197, 32);
            this.cboStrategy.TabIndex = 321;
            this.cboStrategy.SelectedIndexChanged += new System.EventHandler(this.cboStrategy_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(12, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 24);
            this.label2.TabIndex = 316;
            this.label2.Text = "心跳时间：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbHBTime
            // 
            this.tbHBTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbHBTime.Location = new System.Drawing.Point(163, 237);
            this.tbHBTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbHBTime.MaxLength = 4;
            this.tbHBTime.Name = "tbHBTime";
            this.tbHBTime.Size = new System.Drawing.Size(73, 31);
            this.tbHBTime.TabIndex = 317;
            this.tbHBTime.Text = "30";
            this.tbHBTime.TextChanged += new System.EventHandler(this.tbHBTime_TextChanged);
            // 
            // gbActionConnect
            // 
            this.gbActionConnect.Controls.Add(this.cboConnectModel);
            this.gbActionConnect.Controls.Add(this.checkBox1);
            this.gbActionConnect.Controls.Add(this.tbReSendTime);
            this.gbActionConnect.Controls.Add(this.label4);
            this.gbActionConnect.Controls.Add(this.cboStrategy);
            this.gbActionConnect.Controls.Add(this.tbREConnectTime);
            this.gbActionConnect.Controls.Add(this.groupBox3);
            this.gbActionConnect.Controls.Add(this.tbHBTime);
            this.gbActionConnect.Controls.Add(this.label41);
            this.gbActionConnect.Controls.Add(this.label5);
            this.gbActionConnect.Controls.Add(this.label2);
            this.gbActionConnect.Controls.Add(this.label6);
            this.gbActionConnect.Controls.Add(this.label32);
            this.gbActionConnect.Controls.Add(this.label3);
            this.gbActionConnect.Controls.Add(this.label43);
            this.gbActionConnect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gbActionConnect.Location = new System.Drawing.Point(8, 117);
            this.gbActionConnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbActionConnect.Name = "gbActionConnect";
            this.gbActionConnect.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbActionConnect.Size = new System.Drawing.Size(935, 279);
            this.gbActionConnect.TabIndex = 326;
            this.gbActionConnect.TabStop = false;
            this.gbActionConnect.Text = "TCP主动连接设置";
            this.gbActionConnect.Enter += new System.EventHandler(this.gbActionConnect_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboCanHeartBeat2);
            this.groupBox3.Controls.Add(this.tbCenPort2);
            this.groupBox3.Controls.Add(this.cboCanDisconnect2);
            this.groupBox3.Controls.Add(this.tbCenIP2);
            this.groupBox3.Controls.Add(this.cboCenRegister2);
            this.groupBox3.Controls.Add(this.cboCanRegisterACK2);
            this.groupBox3.Controls.Add(this.cboCanHeartBeatACK2);
            this.groupBox3.Controls.Add(this.tbCenRegister1);
            this.groupBox3.Controls.Add(this.tbCanHeartBeatACK2);
            this.groupBox3.Controls.Add(this.cboCanHeartBeat1);
            this.groupBox3.Controls.Add(this.tbCanRegisterACK2);
            this.groupBox3.Controls.Add(this.cboCanDisconnect1);
            this.groupBox3.Controls.Add(this.tbCenIP1);
            this.groupBox3.Controls.Add(this.cboCenRegister1);
            this.groupBox3.Controls.Add(this.cboCanHeartBeatACK1);
            this.groupBox3.Controls.Add(this.cboCanRegisterACK1);
            this.groupBox3.Controls.Add(this.tbCanHeartBeat2);
            this.groupBox3.Controls.Add(this.tbCenPort1);
            this.groupBox3.Controls.Add(this.tbCenRegister2);
            this.groupBox3.Controls.Add(this.tbCanDisconnect2);
            this.groupBox3.Controls.Add(this.tbCanHeartBeat1);
            this.groupBox3.Controls.Add(this.tbCanRegisterACK1);
            this.groupBox3.Controls.Add(this.tbCanHeartBeatACK1);
            this.groupBox3.Controls.Add(this.tbCanDisconnect1);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox3.Location = new System.Drawing.Point(0, 27);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(915, 176);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label19.Location = new System.Drawing.Point(340, 146);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(116, 24);
            this.label19.TabIndex = 329;
            this.label19.Text = "(最多60字节)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label10.Location = new System.Drawing.Point(340, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 24);
            this.label10.TabIndex = 328;
            this.label10.Text = "(最多60字节)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label9.Location = new System.Drawing.Point(340, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 24);
            this.label9.TabIndex = 327;
            this.label9.Text = "(最多60字节)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(340, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 24);
            this.label8.TabIndex = 326;
            this.label8.Text = "(最多60字节)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.Location = new System.Drawing.Point(340, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 24);
            this.label7.TabIndex = 325;
            this.label7.Text = "(最多60字节)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label30.Location = new System.Drawing.Point(778, 146);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 24);
            this.label30.TabIndex = 334;
            this.label30.Text = "(最多60字节)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label31.Location = new System.Drawing.Point(778, 124);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(116, 24);
            this.label31.TabIndex = 333;
            this.label31.Text = "(最多60字节)";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label40.Location = new System.Drawing.Point(778, 102);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(116, 24);
            this.label40.TabIndex = 332;
            this.label40.Text = "(最多60字节)";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label42.Location = new System.Drawing.Point(778, 80);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(116, 24);
            this.label42.TabIndex = 331;
            this.label42.Text = "(最多60字节)";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label44.Location = new System.Drawing.Point(778, 58);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(116, 24);
            this.label44.TabIndex = 330;
            this.label44.Text = "(最多60字节)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(662, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 24);
            this.label6.TabIndex = 324;
            this.label6.Text = "(1~10)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbOtherIP1);
            this.groupBox2.Controls.Add(this.tbOtherIP5);
            this.groupBox2.Controls.Add(this.tbOtherIP2);
            this.groupBox2.Controls.Add(this.tbOtherIP3);
            this.groupBox2.Controls.Add(this.tbOtherIP4);
            this.groupBox2.Controls.Add(this.tbOtherPort5);
            this.groupBox2.Controls.Add(this.tbOtherPort4);
            this.groupBox2.Controls.Add(this.tbOtherPort3);
            this.groupBox2.Controls.Add(this.tbOtherPort2);
            this.groupBox2.Controls.Add(this.tbOtherPort1);
            this.groupBox2.Controls.Add(this.label60);
            this.groupBox2.Controls.Add(this.label59);
            this.groupBox2.Controls.Add(this.label61);
            this.groupBox2.Controls.Add(this.label58);
            this.groupBox2.Controls.Add(this.label57);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox2.Location = new System.Drawing.Point(8, 506);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(935, 137);
            this.groupBox2.TabIndex = 327;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TCP从机设置";
            // 
            // groupBox_MQTT
            // 
            this.groupBox_MQTT.Controls.Add(this.label51);
            this.groupBox_MQTT.Controls.Add(this.textBox_report);
            this.groupBox_MQTT.Controls.Add(this.nsRetransmit);
            this.groupBox_MQTT.Controls.Add(this.textBox_Workpass);
            this.groupBox_MQTT.Controls.Add(this.textBox_MQTT_Username);
            this.groupBox_MQTT.Controls.Add(this.textBox_MQTT_ID);
            this.groupBox_MQTT.Controls.Add(this.textBox_PostTopic);
            this.groupBox_MQTT.Controls.Add(this.textBox_SubscribeTopics);
            this.groupBox_MQTT.Controls.Add(this.label49);
            this.groupBox_MQTT.Controls.Add(this.label48);
            this.groupBox_MQTT.Controls.Add(this.label47);
            this.groupBox_MQTT.Controls.Add(this.label50);
            this.groupBox_MQTT.Controls.Add(this.label46);
            this.groupBox_MQTT.Controls.Add(this.label45);
            this.groupBox_MQTT.Enabled = false;
            this.groupBox_MQTT.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox_MQTT.Location = new System.Drawing.Point(8, 400);
            this.groupBox_MQTT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_MQTT.Name = "groupBox_MQTT";
            this.groupBox_MQTT.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox_MQTT.Size = new System.Drawing.Size(935, 105);
            this.groupBox_MQTT.TabIndex = 328;
            this.groupBox_MQTT.TabStop = false;
            this.groupBox_MQTT.Text = "MQTT";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label51.Location = new System.Drawing.Point(282, 74);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(119, 24);
            this.label51.TabIndex = 330;
            this.label51.Text = "(10~9999秒)";
            // 
            // textBox_report
            // 
            this.textBox_report.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_report.Location = new System.Drawing.Point(163, 71);
            this.textBox_report.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_report.MaxLength = 4;
            this.textBox_report.Name = "textBox_report";
            this.textBox_report.Size = new System.Drawing.Size(115, 31);
            this.textBox_report.TabIndex = 323;
            this.textBox_report.Text = "60";
            // 
            // nsRetransmit
            // 
            this.nsRetransmit.AutoSize = true;
            this.nsRetransmit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nsRetransmit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nsRetransmit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nsRetransmit.Location = new System.Drawing.Point(706, 16);
            this.nsRetransmit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nsRetransmit.Name = "nsRetransmit";
            this.nsRetransmit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nsRetransmit.Size = new System.Drawing.Size(72, 28);
            this.nsRetransmit.TabIndex = 322;
            this.nsRetransmit.Text = "补传";
            this.nsRetransmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.nsRetransmit.UseVisualStyleBackColor = true;
            // 
            // textBox_Workpass
            // 
            this.textBox_Workpass.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_Workpass.Location = new System.Drawing.Point(521, 58);
            this.textBox_Workpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Workpass.MaxLength = 60;
            this.textBox_Workpass.Name = "textBox_Workpass";
            this.textBox_Workpass.Size = new System.Drawing.Size(177, 31);
            this.textBox_Workpass.TabIndex = 142;
            this.textBox_Workpass.Text = "MQTTPW";
            // 
            // textBox_MQTT_Username
            // 
            this.textBox_MQTT_Username.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_MQTT_Username.Location = new System.Drawing.Point(521, 35);
            this.textBox_MQTT_Username.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MQTT_Username.MaxLength = 60;
            this.textBox_MQTT_Username.Name = "textBox_MQTT_Username";
            this.textBox_MQTT_Username.Size = new System.Drawing.Size(177, 31);
            this.textBox_MQTT_Username.TabIndex = 141;
            this.textBox_MQTT_Username.Text = "MQTT";
            // 
            // textBox_MQTT_ID
            // 
            this.textBox_MQTT_ID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_MQTT_ID.Location = new System.Drawing.Point(521, 11);
            this.textBox_MQTT_ID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_MQTT_ID.MaxLength = 60;
            this.textBox_MQTT_ID.Name = "textBox_MQTT_ID";
            this.textBox_MQTT_ID.Size = new System.Drawing.Size(177, 31);
            this.textBox_MQTT_ID.TabIndex = 140;
            // 
            // textBox_PostTopic
            // 
            this.textBox_PostTopic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_PostTopic.Location = new System.Drawing.Point(133, 41);
            this.textBox_PostTopic.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_PostTopic.MaxLength = 60;
            this.textBox_PostTopic.Name = "textBox_PostTopic";
            this.textBox_PostTopic.Size = new System.Drawing.Size(177, 31);
            this.textBox_PostTopic.TabIndex = 136;
            // 
            // textBox_SubscribeTopics
            // 
            this.textBox_SubscribeTopics.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_SubscribeTopics.Location = new System.Drawing.Point(133, 11);
            this.textBox_SubscribeTopics.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_SubscribeTopics.MaxLength = 60;
            this.textBox_SubscribeTopics.Name = "textBox_SubscribeTopics";
            this.textBox_SubscribeTopics.Size = new System.Drawing.Size(177, 31);
            this.textBox_SubscribeTopics.TabIndex = 134;
            this.textBox_SubscribeTopics.TextChanged += new System.EventHandler(this.textBox_SubscribeTopics_TextChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label49.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label49.Location = new System.Drawing.Point(398, 61);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(117, 24);
            this.label49.TabIndex = 321;
            this.label49.Text = "MQTT密码：";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label48.Location = new System.Drawing.Point(398, 38);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(135, 24);
            this.label48.TabIndex = 320;
            this.label48.Text = "MQTT用户名：";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label47.Location = new System.Drawing.Point(398, 14);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(136, 24);
            this.label47.TabIndex = 319;
            this.label47.Text = "MQTT设备ID：";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label47.Click += new System.EventHandler(this.label47_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label50.Location = new System.Drawing.Point(5, 74);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(122, 24);
            this.label50.TabIndex = 324;
            this.label50.Text = "定时报告时间:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label50.Click += new System.EventHandler(this.label50_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(6, 44);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(100, 24);
            this.label46.TabIndex = 318;
            this.label46.Text = "发布主题：";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(6, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(100, 24);
            this.label45.TabIndex = 317;
            this.label45.Text = "订阅主题：";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NetSetFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(963, 643);
            this.Controls.Add(this.groupBox_MQTT);
            this.Controls.Add(this.gbActionConnect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 6.6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "NetSetFrm";
            this.Text = "NetSetFrm";
            this.Load += new System.EventHandler(this.NetSetFrm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbActionConnect.ResumeLayout(false);
            this.gbActionConnect.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_MQTT.ResumeLayout(false);
            this.groupBox_MQTT.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rbUserIP;
        private System.Windows.Forms.RadioButton rbAutoIP;
        private System.Windows.Forms.ComboBox cboCanHeartBeat2;
        private System.Windows.Forms.TextBox tbCenPort2;
        private System.Windows.Forms.ComboBox cboCanDisconnect2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbCanDisconnect2;
        private System.Windows.Forms.TextBox tbCenIP2;
        private System.Windows.Forms.TextBox tbCenRegister2;
        private System.Windows.Forms.TextBox tbCanHeartBeat2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cboCenRegister2;
        private System.Windows.Forms.ComboBox cboCanRegisterACK2;
        private System.Windows.Forms.ComboBox cboCanHeartBeatACK2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbCanRegisterACK2;
        private System.Windows.Forms.TextBox tbCanHeartBeatACK2;
        private System.Windows.Forms.ComboBox cboCanHeartBeat1;
        private System.Windows.Forms.ComboBox cboCanDisconnect1;
        private System.Windows.Forms.TextBox tbCenIP1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbCanDisconnect1;
        private System.Windows.Forms.TextBox tbCenRegister1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cboCenRegister1;
        private System.Windows.Forms.ComboBox cboCanHeartBeatACK1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbCanHeartBeatACK1;
        private System.Windows.Forms.TextBox tbCanRegisterACK1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboCanRegisterACK1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbCanHeartBeat1;
        private System.Windows.Forms.TextBox tbCenPort1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbReSendTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tbREConnectTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboStrategy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbHBTime;
        private System.Windows.Forms.TextBox tbTCPPort;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox gbActionConnect;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox_MQTT;
        private System.Windows.Forms.TextBox textBox_MQTT_Username;
        private System.Windows.Forms.TextBox textBox_MQTT_ID;
        private System.Windows.Forms.TextBox textBox_PostTopic;
        private System.Windows.Forms.TextBox textBox_SubscribeTopics;
        private System.Windows.Forms.TextBox textBox_Workpass;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox_report;
    }
}
