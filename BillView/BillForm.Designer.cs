namespace BillView
{
    partial class BillForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.LogoutBillQuery = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.DeliveryAddressManage = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.AlreadOutBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.OutBillApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.SplitBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.RegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.UnRegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlBill = new System.Windows.Forms.Panel();
            this.SysTimeQuery = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.LogoutBillQuery);
            this.pnlTop.Controls.Add(this.DeliveryAddressManage);
            this.pnlTop.Controls.Add(this.AlreadOutBill);
            this.pnlTop.Controls.Add(this.OutBillApply);
            this.pnlTop.Controls.Add(this.SplitBill);
            this.pnlTop.Controls.Add(this.RegisterBill);
            this.pnlTop.Controls.Add(this.UnRegisterBill);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(787, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // LogoutBillQuery
            // 
            this.LogoutBillQuery.Angle = 0;
            this.LogoutBillQuery.BrushColorBottom = System.Drawing.Color.Empty;
            this.LogoutBillQuery.BrushColorTop = System.Drawing.Color.Blue;
            this.LogoutBillQuery.FilletBackColor = System.Drawing.SystemColors.Control;
            this.LogoutBillQuery.FilletRadius = 0;
            this.LogoutBillQuery.FlatAppearance.BorderSize = 0;
            this.LogoutBillQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogoutBillQuery.IsSpecialBackColor = false;
            this.LogoutBillQuery.Location = new System.Drawing.Point(669, 0);
            this.LogoutBillQuery.Name = "LogoutBillQuery";
            this.LogoutBillQuery.Size = new System.Drawing.Size(150, 61);
            this.LogoutBillQuery.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.LogoutBillQuery.TabIndex = 12;
            this.LogoutBillQuery.Text = "已注销作废仓单";
            this.LogoutBillQuery.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // DeliveryAddressManage
            // 
            this.DeliveryAddressManage.Angle = 0;
            this.DeliveryAddressManage.BrushColorBottom = System.Drawing.Color.Empty;
            this.DeliveryAddressManage.BrushColorTop = System.Drawing.Color.Blue;
            this.DeliveryAddressManage.FilletBackColor = System.Drawing.SystemColors.Control;
            this.DeliveryAddressManage.FilletRadius = 0;
            this.DeliveryAddressManage.FlatAppearance.BorderSize = 0;
            this.DeliveryAddressManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeliveryAddressManage.IsSpecialBackColor = false;
            this.DeliveryAddressManage.Location = new System.Drawing.Point(557, 0);
            this.DeliveryAddressManage.Name = "DeliveryAddressManage";
            this.DeliveryAddressManage.Size = new System.Drawing.Size(111, 61);
            this.DeliveryAddressManage.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.DeliveryAddressManage.TabIndex = 11;
            this.DeliveryAddressManage.Text = "收货地址管理";
            this.DeliveryAddressManage.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // AlreadOutBill
            // 
            this.AlreadOutBill.Angle = 0;
            this.AlreadOutBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.AlreadOutBill.BrushColorTop = System.Drawing.Color.Blue;
            this.AlreadOutBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.AlreadOutBill.FilletRadius = 0;
            this.AlreadOutBill.FlatAppearance.BorderSize = 0;
            this.AlreadOutBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlreadOutBill.IsSpecialBackColor = false;
            this.AlreadOutBill.Location = new System.Drawing.Point(446, 0);
            this.AlreadOutBill.Name = "AlreadOutBill";
            this.AlreadOutBill.Size = new System.Drawing.Size(111, 61);
            this.AlreadOutBill.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.AlreadOutBill.TabIndex = 10;
            this.AlreadOutBill.Text = "已出库仓单";
            this.AlreadOutBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // OutBillApply
            // 
            this.OutBillApply.Angle = 0;
            this.OutBillApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.OutBillApply.BrushColorTop = System.Drawing.Color.Blue;
            this.OutBillApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.OutBillApply.FilletRadius = 0;
            this.OutBillApply.FlatAppearance.BorderSize = 0;
            this.OutBillApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OutBillApply.IsSpecialBackColor = false;
            this.OutBillApply.Location = new System.Drawing.Point(334, 0);
            this.OutBillApply.Name = "OutBillApply";
            this.OutBillApply.Size = new System.Drawing.Size(111, 61);
            this.OutBillApply.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.OutBillApply.TabIndex = 9;
            this.OutBillApply.Text = "出库申请管理";
            this.OutBillApply.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // SplitBill
            // 
            this.SplitBill.Angle = 0;
            this.SplitBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.SplitBill.BrushColorTop = System.Drawing.Color.Blue;
            this.SplitBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.SplitBill.FilletRadius = 0;
            this.SplitBill.FlatAppearance.BorderSize = 0;
            this.SplitBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SplitBill.IsSpecialBackColor = false;
            this.SplitBill.Location = new System.Drawing.Point(223, 0);
            this.SplitBill.Name = "SplitBill";
            this.SplitBill.Size = new System.Drawing.Size(111, 61);
            this.SplitBill.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.SplitBill.TabIndex = 8;
            this.SplitBill.Text = "拆单管理";
            this.SplitBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // RegisterBill
            // 
            this.RegisterBill.Angle = 0;
            this.RegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.RegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.RegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.RegisterBill.FilletRadius = 0;
            this.RegisterBill.FlatAppearance.BorderSize = 0;
            this.RegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegisterBill.IsSpecialBackColor = false;
            this.RegisterBill.Location = new System.Drawing.Point(111, 0);
            this.RegisterBill.Name = "RegisterBill";
            this.RegisterBill.Size = new System.Drawing.Size(111, 61);
            this.RegisterBill.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.RegisterBill.TabIndex = 7;
            this.RegisterBill.Text = "注册仓单";
            this.RegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // UnRegisterBill
            // 
            this.UnRegisterBill.Angle = 0;
            this.UnRegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.UnRegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.UnRegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.UnRegisterBill.FilletRadius = 0;
            this.UnRegisterBill.FlatAppearance.BorderSize = 0;
            this.UnRegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnRegisterBill.IsSpecialBackColor = false;
            this.UnRegisterBill.Location = new System.Drawing.Point(0, 0);
            this.UnRegisterBill.Name = "UnRegisterBill";
            this.UnRegisterBill.Size = new System.Drawing.Size(111, 61);
            this.UnRegisterBill.Style = OwnDrawControl.ControlStyleEnum.ButtonFlat1;
            this.UnRegisterBill.TabIndex = 6;
            this.UnRegisterBill.Text = "未注册仓单";
            this.UnRegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // pnlBill
            // 
            this.pnlBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBill.Location = new System.Drawing.Point(0, 60);
            this.pnlBill.Name = "pnlBill";
            this.pnlBill.Size = new System.Drawing.Size(787, 463);
            this.pnlBill.TabIndex = 1;
            // 
            // SysTimeQuery
            // 
            this.SysTimeQuery.Interval = 5000;
            this.SysTimeQuery.Tick += new System.EventHandler(this.SysTimeQuery_Tick);
            // 
            // BillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 523);
            this.Controls.Add(this.pnlBill);
            this.Controls.Add(this.pnlTop);
            this.Name = "BillForm";
            this.Text = "仓单";
            this.Shown += new System.EventHandler(this.BillForm_Shown);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton AlreadOutBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton OutBillApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton SplitBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton RegisterBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton UnRegisterBill;
        private System.Windows.Forms.Panel pnlBill;
        private System.Windows.Forms.Timer SysTimeQuery;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton DeliveryAddressManage;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton LogoutBillQuery;
    }
}
