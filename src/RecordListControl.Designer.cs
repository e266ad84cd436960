#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Net.NetworkInformation;

#endregion

public sealed partial class RecordListControl : UserControl
{
  private System.ComponentModel.IContainer components = null;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
  private System.Windows.Forms.Label lblSection;
  private System.Windows.Forms.Button btnEdit;
  private System.Windows.Forms.Button btnRemove;
  private System.Windows.Forms.DataGridView dataGrid;
  private System.Windows.Forms.Button btnInfo;
  private System.Windows.Forms.CheckBox checkBoxAll;
  private System.Windows.Forms.Panel panelCheckBox;
  private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
  private System.Windows.Forms.DataGridViewTextBoxColumn mpiColumnDesignation;
  private System.Windows.Forms.DataGridViewTextBoxColumn mpiColumnLink;
  private System.Windows.Forms.DataGridViewTextBoxColumn mpiColumnVersion;
  private System.Windows.Forms.DataGridViewTextBoxColumn mpiColumnCheckSum;
  private System.Windows.Forms.DataGridViewTextBoxColumn mpiColumnParameterSet;

  #region Methoden
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    DataGridViewCellStyle Device = new DataGridViewCellStyle();
    this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    this.dataGrid = new System.Windows.Forms.DataGridView();
    this.btnRemove = new System.Windows.Forms.Button();
    this.btnInfo = new System.Windows.Forms.Button();
    this.btnEdit = new System.Windows.Forms.Button();
    this.lblSection = new System.Windows.Forms.Label();
    this.checkBoxAll = new System.Windows.Forms.CheckBox();
    this.panelCheckBox = new System.Windows.Forms.Panel();
    this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    this.mpiColumnDesignation = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.mpiColumnLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.mpiColumnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.mpiColumnCheckSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.mpiColumnParameterSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.tableLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
    this.panelCheckBox.SuspendLayout();
    this.SuspendLayout();

    this.tableLayoutPanel.ColumnCount = 6;
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel.Controls.Add(this.btnEdit, 1, 0);
    this.tableLayoutPanel.Controls.Add(this.btnRemove, 3, 0);
    this.tableLayoutPanel.Controls.Add(this.btnInfo, 2, 0);
    this.tableLayoutPanel.Controls.Add(this.panelCheckBox, 1, 1);
    this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tableLayoutPanel.Location = new System.Drawing.Point(0, 21);
    this.tableLayoutPanel.Name = "tableLayoutPanel";
    this.tableLayoutPanel.RowCount = 6;
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
    this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
    this.tableLayoutPanel.Size = new System.Drawing.Size(757, 294);
    this.tableLayoutPanel.TabIndex = 4;
    this.tableLayoutPanel.Click += new System.EventHandler(this.OnEventSelectOnClick);

    this.dataGrid.AllowUserToAddRows = false;
    this.dataGrid.AllowUserToDeleteRows = false;
    this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
          this.dataGridViewCheckBoxColumn1,
          this.mpiColumnDesignation,
          this.mpiColumnLink,
          this.mpiColumnVersion,
          this.mpiColumnCheckSum,
          this.mpiColumnParameterSet});

    this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
    this.dataGrid.Location = new System.Drawing.Point(0, 0);
    this.dataGrid.Name = "dataGrid";
    this.dataGrid.ReadOnly = true;
    this.dataGrid.RowTemplate.Height = 23;
    this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    this.dataGrid.Size = new System.Drawing.Size(600, 238);
    this.dataGrid.TabIndex = 7;
    this.dataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridView_DataCellClick);
    this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridView_DataCellDoubleClick);
    this.dataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnDataGridView_DataError);

    this.btnEdit.Image = ImageResources.BitmapResource18();
    this.btnEdit.Location = new System.Drawing.Point(78, 3);
    this.btnEdit.Name = "btnEdit";
    this.btnEdit.Size = new System.Drawing.Size(50, 36);
    this.btnEdit.TabIndex = 4;
    this.btnEdit.UseVisualStyleBackColor = true;
    this.btnEdit.Click += new System.EventHandler(this.OnBtnEditClick);

    this.btnInfo.Image = ImageResources.BitmapResource09();
    this.btnInfo.Location = new System.Drawing.Point(238, 3);
    this.btnInfo.Name = "infoButton";
    this.btnInfo.Size = new System.Drawing.Size(50, 36);
    this.btnInfo.TabIndex = 8;
    this.btnInfo.UseVisualStyleBackColor = true;
    this.btnInfo.Click += new System.EventHandler(this.OnBtnInfoClick);

    this.btnRemove.Image = ImageResources.BitmapResource19();
    this.btnRemove.Location = new System.Drawing.Point(158, 3);
    this.btnRemove.Name = "btnRemove";
    this.btnRemove.Size = new System.Drawing.Size(50, 36);
    this.btnRemove.TabIndex = 6;
    this.btnRemove.UseVisualStyleBackColor = true;
    this.btnRemove.Click += new System.EventHandler(this.OnBtnRemoveClick);

    this.lblSection.BackColor = System.Drawing.Color.Silver;
    this.lblSection.Dock = System.Windows.Forms.DockStyle.Top;
    this.lblSection.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    this.lblSection.Location = new System.Drawing.Point(0, 0);
    this.lblSection.Name = "lblSection";
    this.lblSection.Size = new System.Drawing.Size(757, 21);
    this.lblSection.TabIndex = 3;
    this.lblSection.Text = "SECTION";
    this.lblSection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

    this.checkBoxAll.AutoSize = true;
    this.checkBoxAll.Location = new System.Drawing.Point(48, 5);
    this.checkBoxAll.Name = "checkBoxAll";
    this.checkBoxAll.Size = new System.Drawing.Size(15, 14);
    this.checkBoxAll.TabIndex = 9;
    this.checkBoxAll.UseVisualStyleBackColor = true;
    this.checkBoxAll.CheckedChanged += new System.EventHandler(this.OnCheckBoxAllClick);

    this.tableLayoutPanel.SetColumnSpan(this.panelCheckBox, 4);
    this.panelCheckBox.Controls.Add(this.checkBoxAll);
    this.panelCheckBox.Controls.Add(this.dataGrid);
    this.panelCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelCheckBox.Location = new System.Drawing.Point(78, 45);
    this.panelCheckBox.Name = "panelCheckBox";
    this.tableLayoutPanel.SetRowSpan(this.panelCheckBox, 2);
    this.panelCheckBox.Size = new System.Drawing.Size(600, 238);
    this.panelCheckBox.TabIndex = 10;

    this.dataGridViewCheckBoxColumn1.FillWeight = 50F;
    this.dataGridViewCheckBoxColumn1.HeaderText = string.Empty;
    this.dataGridViewCheckBoxColumn1.MinimumWidth = 20;
    this.dataGridViewCheckBoxColumn1.Name = "Column0";
    this.dataGridViewCheckBoxColumn1.ReadOnly = true;
    this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
    this.dataGridViewCheckBoxColumn1.Width = 30;
    this.dataGridViewCheckBoxColumn1.FalseValue = "_";
    this.dataGridViewCheckBoxColumn1.IndeterminateValue = "_";
    this.dataGridViewCheckBoxColumn1.TrueValue = "X";
    Device.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
    Device.BackColor = System.Drawing.SystemColors.Control;
    Device.NullValue = false;
    this.dataGridViewCheckBoxColumn1.DefaultCellStyle = Device;

    this.mpiColumnDesignation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
    this.mpiColumnDesignation.HeaderText = "CMD";
    this.mpiColumnDesignation.MinimumWidth = 20;
    this.mpiColumnDesignation.Name = "Column1";
    this.mpiColumnDesignation.ReadOnly = true;
    this.mpiColumnDesignation.Width = 250;

    this.mpiColumnLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
    this.mpiColumnLink.HeaderText = "Message";
    this.mpiColumnLink.MaxInputLength = 32;
    this.mpiColumnLink.Name = "Column2";
    this.mpiColumnLink.ReadOnly = true;

    this.mpiColumnVersion.HeaderText = "mkrt1";
    this.mpiColumnVersion.MaxInputLength = 10;
    this.mpiColumnVersion.Name = "Column4";
    this.mpiColumnVersion.ReadOnly = true;
    this.mpiColumnVersion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
    this.mpiColumnVersion.Width = 60;

    this.mpiColumnCheckSum.HeaderText = "mkrt2";
    this.mpiColumnCheckSum.Name = "Column5";
    this.mpiColumnCheckSum.ReadOnly = true;
    this.mpiColumnCheckSum.Width = 60;

    this.mpiColumnParameterSet.HeaderText = "Data";
    this.mpiColumnParameterSet.Name = "Column6";
    this.mpiColumnParameterSet.ReadOnly = true;
    this.mpiColumnParameterSet.Width = 60;

    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.tableLayoutPanel);
    this.Controls.Add(this.lblSection);
    
    this.Name = "MachineParameterView";
    this.Size = new System.Drawing.Size(757, 315);
    this.Load += new System.EventHandler(this.OnRadFormLanguage_DataSourceChange);
    this.Validated += new System.EventHandler(this.OnEventClearAlarmlist);

    tableLayoutPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
    panelCheckBox.ResumeLayout(false);
    panelCheckBox.PerformLayout();
    this.ResumeLayout(false);
  }
  #endregion
}
