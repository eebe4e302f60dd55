/*
 * Shows and edits a receiver's configuration in a Windows Forms control and hands all decisions to
 * a presenter through events. The constructor builds a `ReceiverConfigControlPresenter` over this
 * view, then fills seventeen signal check boxes from the shared `GPSDatabase` signal list by
 * position. It greys out BeiDou and Galileo signals when the matching off mode is "YES". Later,
 * `UpdateSignalCheckBoxState` copies included flags from the database into the boxes, and
 * `ChangeSignalCheckBoxState` copies one box back into the database, both matching by signal name.
 * Control handlers only re-raise public events with the original sender, and the properties at the
 * end let the presenter set controls without touching them directly.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using CustomControls;
using PM3.Properties;
using CommonCode;

namespace PM3
{
  /// <summary>
  /// Passive view: it holds no configuration of its own beyond the check box list, and reads and
  /// writes signal settings in the shared `GPSDatabase` singleton.
  /// </summary>
  public class ReceiverConfigControlView : ReceiverConfigControl, IReceiverConfigControlView
  {
    public event EventHandler buttonCloseClick;
    public event EventHandler ControlLoaded;
    public event EventHandler ControlDisposed;       
    public event EventHandler buttonFactoryResetClick;
    public event EventHandler buttonResetAlmanacClick;
    public event EventHandler checkBoxROXCheckStateChanged;
    public event EventHandler checkBoxCMRCheckStateChanged;
    public event EventHandler checkBoxSBASCheckStateChanged;
    public event EventHandler checkBoxDFXCheckStateChanged;
    public event EventHandler checkBoxRTCM2CheckStateChanged;
    public event EventHandler checkBoxRTCM23CheckStateChanged;
    public event EventHandler checkBoxRTCM3CheckStateChanged;
    public event EventHandler checkBoxLBANDCheckStateChanged;
    public event EventHandler checkBoxATLASCheckStateChanged;
    public event EventHandler checkBoxBEIDOUCheckStateChanged;
    public event EventHandler checkBoxEDIFCheckStateChanged;
    /// <summary>
    /// One event serves all seventeen signal boxes, so a subscriber tells them apart by the sender
    /// it receives.
    /// </summary>
    public event EventHandler checkBoxSignalStateChanged;

    /// <summary>
    /// Kept only to be exposed through `SerialConnection`; nothing in this class sends on it.
    /// </summary>
    private SerialConnection _myConnection;

    public SerialConnection SerialConnection { get { return _myConnection; } }
    private GPSDatabase db = GPSDatabase.Instance;
    /// <summary>
    /// Signal boxes in display order; index i is filled from `SignalGetList` entry i in the
    /// constructor.
    /// </summary>
    public List<CheckBox> CheckBoxList = new List<CheckBox>();

    /// <summary>
    /// The presenter is created before any event below is raised, so handlers it attaches while
    /// being constructed can see the `CheckStateChanged` events raised while the boxes are filled,
    /// and `ControlLoaded` at the end.
    /// </summary>
    public ReceiverConfigControlView(SerialConnection inConnection)
    {
      _myConnection = inConnection;
      IReceiverConfigControlView view = this;
      new ReceiverConfigControlPresenter(view);

      this.Disposed += new EventHandler(ReceiverConfigControlView_Disposed);

      CheckBoxList.Clear();
      // These handlers are attached before the loops below set `Checked`. Any box whose state
      // actually changes there already raises `checkBoxSignalStateChanged`.
      checkBoxSignal_1.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_2.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_3.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_4.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_5.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_6.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_7.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_8.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_9.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_10.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_11.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_12.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_13.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_14.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_15.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_16.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);
      checkBoxSignal_17.CheckStateChanged += new EventHandler(checkBoxSignal_CheckStateChanged);

      CheckBoxList.Add(this.checkBoxSignal_1);
      CheckBoxList.Add(this.checkBoxSignal_2);
      CheckBoxList.Add(this.checkBoxSignal_3);
      CheckBoxList.Add(this.checkBoxSignal_4);
      CheckBoxList.Add(this.checkBoxSignal_5);
      CheckBoxList.Add(this.checkBoxSignal_6);
      CheckBoxList.Add(this.checkBoxSignal_7);
      CheckBoxList.Add(this.checkBoxSignal_8);
      CheckBoxList.Add(this.checkBoxSignal_9);
      CheckBoxList.Add(this.checkBoxSignal_10);
      CheckBoxList.Add(this.checkBoxSignal_11);
      CheckBoxList.Add(this.checkBoxSignal_12);
      CheckBoxList.Add(this.checkBoxSignal_13);
      CheckBoxList.Add(this.checkBoxSignal_14);
      CheckBoxList.Add(this.checkBoxSignal_15);
      CheckBoxList.Add(this.checkBoxSignal_16);
      CheckBoxList.Add(this.checkBoxSignal_17);
      
      // With more signals than boxes, only the first seventeen are shown and the rest get no box.
      // Otherwise, for example with 5 signals, boxes 1–5 take names and flags, and boxes 6–17 are
      // hidden with empty text. With exactly 17, the hiding loop runs zero times.
      if (db.DataRxConfig.SignalGetList.Count > CheckBoxList.Count)
      {
        for (int i = 0; i < CheckBoxList.Count; i++)
        {
          CheckBoxList[i].Text = db.DataRxConfig.SignalGetList[i].sName;
          CheckBoxList[i].Checked = db.DataRxConfig.SignalGetList[i].bInclude;
          CheckBoxList[i].Visible = true;
        }
      }
      else
      {
        for (int i = 0; i < db.DataRxConfig.SignalGetList.Count; i++)
        {
          CheckBoxList[i].Text = db.DataRxConfig.SignalGetList[i].sName;
          CheckBoxList[i].Checked = db.DataRxConfig.SignalGetList[i].bInclude;
          CheckBoxList[i].Visible = true;
        }
        for (int i = db.DataRxConfig.SignalGetList.Count; i < CheckBoxList.Count; i++)
        {
          CheckBoxList[i].Visible = false;
          CheckBoxList[i].Text = "";
        }
      }
      // Every box is enabled first, so a box disabled earlier is enabled again once its off mode
      // is no longer "YES". Names are upper-cased before the comparison, so "b1" and "e5a" also
      // match, but the mode value must be exactly "YES".
      for (int i = 0; i < CheckBoxList.Count; i++)
      {
        CheckBoxList[i].Enabled = true;
        if (db.DataRxConfig.BdsOFFMode == "YES")
        {
          if (CheckBoxList[i].Text.ToUpper() == "B1" || CheckBoxList[i].Text.ToUpper() == "B2" || CheckBoxList[i].Text.ToUpper() == "B3")
          {
            CheckBoxList[i].Enabled = false;
          }
        }
        if (db.DataRxConfig.GalileoOFFMode == "YES")
        {
          if (CheckBoxList[i].Text.ToUpper() == "E5A" || CheckBoxList[i].Text.ToUpper() == "E5B" || CheckBoxList[i].Text.ToUpper() == "E1BC")
          {
            CheckBoxList[i].Enabled = false;
          }
        }
      }
      // `ControlLoaded` is raised last, after every control is filled and wired, so handlers see a
      // fully built view.
      buttonClose.Click += new EventHandler(buttonClose_Click);

      buttonFactoryReset.Click += new EventHandler(buttonFactoryReset_Click);
      buttonResetAlmanac.Click += new EventHandler(buttonResetAlmanac_Click);

      checkBoxROX.CheckStateChanged += new EventHandler(checkBoxROX_CheckStateChanged);
      checkBoxCMR.CheckStateChanged += new EventHandler(checkBoxCMR_CheckStateChanged);
      checkBoxSBAS.CheckStateChanged += new EventHandler(checkBoxSBAS_CheckStateChanged);
      checkBoxDFX.CheckStateChanged += new EventHandler(checkBoxDFX_CheckStateChanged);
      checkBoxRTCM2.CheckStateChanged += new EventHandler(checkBoxRTCM2_CheckStateChanged);
      checkBoxRTCM23.CheckStateChanged += new EventHandler(checkBoxRTCM23_CheckStateChanged);
      checkBoxRTCM3.CheckStateChanged += new EventHandler(checkBoxRTCM3_CheckStateChanged);
      checkBoxLBAND.CheckStateChanged += new EventHandler(checkBoxLBAND_CheckStateChanged);
      checkBoxATLAS.CheckStateChanged += new EventHandler(checkBoxATLAS_CheckStateChanged);
      checkBoxBEIDOU.CheckStateChanged += new EventHandler(checkBoxBEIDOU_CheckStateChanged);
      checkBoxEDIF.CheckStateChanged += new EventHandler(checkBoxEDIF_CheckStateChanged);

      if (this.ControlLoaded != null)
        this.ControlLoaded.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Setting `Checked` raises `checkBoxLBANDCheckStateChanged` through the forwarder only if the
    /// value actually changes.
    /// </summary>
    public void UpdateDiffCheckBoxState()
    {
      this.checkBoxLBAND.Checked = this.db.DataRxConfig.IncludeLBAND;
    }

    /// <summary>
    /// Matches boxes to signals by text, not by position, so a reordered list still updates the
    /// right boxes. Each box takes the first entry with its name, and a box with no matching name
    /// keeps its current state.
    /// </summary>
    public void UpdateSignalCheckBoxState()
    {
      for (int i = 0; i < CheckBoxList.Count; i++)
      {
        foreach (SIGNAL_PACK signal in db.DataRxConfig.SignalGetList)
        {
          if (CheckBoxList[i].Text == signal.sName)
          {
            CheckBoxList[i].Checked = signal.bInclude;
            break;
          }
        }
      }
      // Same enable rules as in the constructor, applied again here because the off modes in the
      // database may have changed since.
      for (int i = 0; i < CheckBoxList.Count; i++)
      {
        CheckBoxList[i].Enabled = true;
        if (db.DataRxConfig.BdsOFFMode == "YES")
        {
          if (CheckBoxList[i].Text.ToUpper() == "B1" || CheckBoxList[i].Text.ToUpper() == "B2" || CheckBoxList[i].Text.ToUpper() == "B3")
          {
            CheckBoxList[i].Enabled = false;
          }
        }
        if (db.DataRxConfig.GalileoOFFMode == "YES")
        {
          if (CheckBoxList[i].Text.ToUpper() == "E5A" || CheckBoxList[i].Text.ToUpper() == "E5B" || CheckBoxList[i].Text.ToUpper() == "E1BC")
          {
            CheckBoxList[i].Enabled = false;
          }
        }
      }
    }

    /// <summary>
    /// `sendname` is a control `Name` such as `checkBoxSignal_3`, not a signal name. It finds that
    /// box, then writes its `Checked` value into the first signal whose `sName` equals the box
    /// text. If no box has that name, or its text matches no signal, nothing is written.
    /// </summary>
    public void ChangeSignalCheckBoxState(string sendname)
    {
      int RowCnt;
      int searchrow = -1;
      for (RowCnt = 0; RowCnt < CheckBoxList.Count; RowCnt++)
      {
        if (CheckBoxList[RowCnt].Name == sendname)
        {
          searchrow = RowCnt;
          break;
        }
      }
      if (searchrow >= 0)
      {
        for (RowCnt = 0; RowCnt < db.DataRxConfig.SignalGetList.Count; RowCnt++)
        {
          if (CheckBoxList[searchrow].Text == db.DataRxConfig.SignalGetList[RowCnt].sName)
          {
            db.DataRxConfig.SignalGetList[RowCnt].bInclude = CheckBoxList[searchrow].Checked;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each forwarder below re-raises its event with the original sender and arguments. When no
    /// handler is attached, a change is simply dropped.
    /// </summary>
    public void checkBoxROX_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxROXCheckStateChanged != null)
        this.checkBoxROXCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxCMR_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxCMRCheckStateChanged != null)
        this.checkBoxCMRCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxSBAS_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxSBASCheckStateChanged != null)
        this.checkBoxSBASCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxDFX_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxDFXCheckStateChanged != null)
        this.checkBoxDFXCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxRTCM2_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxRTCM2CheckStateChanged != null)
        this.checkBoxRTCM2CheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxRTCM23_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxRTCM23CheckStateChanged != null)
        this.checkBoxRTCM23CheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxRTCM3_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxRTCM3CheckStateChanged != null)
        this.checkBoxRTCM3CheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxLBAND_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxLBANDCheckStateChanged != null)
        this.checkBoxLBANDCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxATLAS_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxATLASCheckStateChanged != null)
        this.checkBoxATLASCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxBEIDOU_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxBEIDOUCheckStateChanged != null)
        this.checkBoxBEIDOUCheckStateChanged.Invoke(sender, e);
    }

    public void checkBoxEDIF_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxEDIFCheckStateChanged != null)
        this.checkBoxEDIFCheckStateChanged.Invoke(sender, e);
    }

    /// <summary>
    /// Shared by all seventeen signal boxes; a handler can pass the sender's `Name` to
    /// `ChangeSignalCheckBoxState` to store the new state.
    /// </summary>
    public void checkBoxSignal_CheckStateChanged(object sender, EventArgs e)
    {
      if (this.checkBoxSignalStateChanged != null)
        this.checkBoxSignalStateChanged.Invoke(sender, e);
    }

    private void buttonFactoryReset_Click(object sender, EventArgs e)
    {
      if (this.buttonFactoryResetClick != null)
        this.buttonFactoryResetClick(sender, e);
    }

    private void buttonResetAlmanac_Click(object sender, EventArgs e)
    {
      if (this.buttonResetAlmanacClick != null)
        this.buttonResetAlmanacClick(sender, e);
    }

    /// <summary>
    /// Raised from the control's own `Disposed` event, so a subscriber learns when the view is torn
    /// down.
    /// </summary>
    private void ReceiverConfigControlView_Disposed(object sender, EventArgs e)
    {
      if (this.ControlDisposed != null)
        this.ControlDisposed(sender, e);
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      if (this.buttonCloseClick != null)
        this.buttonCloseClick(sender, e);
    }

    /// <summary>
    /// Pass-throughs to the embedded properties grid, so the presenter can rebind and refresh its
    /// rows and columns through the view interface.
    /// </summary>
    public void propertiesControlView1_UpdateRows() { propertiesControlView1.UpdateRows(); }
    public void propertiesControlView1_Bind() { propertiesControlView1.Bind(); }
    public CustomRowCollection propertiesControlView1_Rows { get { return propertiesControlView1.Rows; } }
    public CustomColumnCollection propertiesControlView1_Columns { get { return propertiesControlView1.Columns; } }

    /// <summary>
    /// The assignment is skipped when the text is unchanged.
    /// </summary>
    public string labelTitle_Text { get { return this.labelTitle.Text; } set { if (this.labelTitle.Text != value) this.labelTitle.Text = value; } }
    public bool buttonFactoryReset_Enabled { get { return this.buttonFactoryReset.Enabled; } set { this.buttonFactoryReset.Enabled = value; } }
    public bool buttonResetAlmanac_Enabled { get { return this.buttonResetAlmanac.Enabled; } set { this.buttonResetAlmanac.Enabled = value; } }
    public bool propertiesControlView1_Enabled { get { return this.propertiesControlView1.Enabled; } set { this.propertiesControlView1.Enabled = value; } }
    /// <summary>
    /// Shows or hides the status panel and both labels together. `Update` paints them at once,
    /// before control goes back to the message loop, so the status is drawn even if the calling
    /// code then blocks.
    /// </summary>
    public bool panelResetStatus_Visible { get { return this.panelResetStatus.Visible; } set { this.panelResetStatus.Visible = value; this.label1.Visible = value; this.label2.Visible = value; this.panelResetStatus.Update(); this.label1.Update(); this.label2.Update(); } }
    public bool groupBoxSignalIncludes_Visible { get { return this.groupBoxSignalIncludes.Visible; } set { this.groupBoxSignalIncludes.Visible = value; } }
    public bool groupBoxDiffIncludes_Visible { get { return this.groupBoxDiffIncludes.Visible; } set { this.groupBoxDiffIncludes.Visible = value; } }

    /// <summary>
    /// Setting any of these raises the matching forwarded event only when the checked state
    /// actually changes.
    /// </summary>
    public bool checkBoxCMR_Checked { get { return this.checkBoxCMR.Checked; } set { this.checkBoxCMR.Checked = value; } }    
    public bool checkBoxDFX_Checked { get { return this.checkBoxDFX.Checked; } set { this.checkBoxDFX.Checked = value; } }
    public bool checkBoxEDIF_Checked { get { return this.checkBoxEDIF.Checked; } set { this.checkBoxEDIF.Checked = value; } }
    public bool checkBoxBEIDOU_Checked { get { return this.checkBoxBEIDOU.Checked; } set { this.checkBoxBEIDOU.Checked = value; } }
    public bool checkBoxLBAND_Checked { get { return this.checkBoxLBAND.Checked; } set { this.checkBoxLBAND.Checked = value; } }
    public bool checkBoxATLAS_Checked { get { return this.checkBoxATLAS.Checked; } set { this.checkBoxATLAS.Checked = value; } }
    public bool checkBoxRox_Checked { get { return this.checkBoxROX.Checked; } set { this.checkBoxROX.Checked = value; } }
    public bool checkBoxRTCM2_Checked { get { return this.checkBoxRTCM2.Checked; } set { this.checkBoxRTCM2.Checked = value; } }
    public bool checkBoxRTCM23_Checked { get { return this.checkBoxRTCM23.Checked; } set { this.checkBoxRTCM23.Checked = value; } }
    public bool checkBoxRTCM3_Checked { get { return this.checkBoxRTCM3.Checked; } set { this.checkBoxRTCM3.Checked = value; } }
    public bool checkBoxSBAS_Checked { get { return this.checkBoxSBAS.Checked; } set { this.checkBoxSBAS.Checked = value; } }
  }
}
