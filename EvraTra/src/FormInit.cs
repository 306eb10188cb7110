/*
 * Splash form that drives startup in phases. The designer-enabled timer first fires after 700 ms.
 * Each tick stops the timer, advances Phase and raises EventInitPhase; the subscriber does that
 * phase's work and calls StartDelay to schedule the next tick. RefreshInfo updates the status text
 * and pumps messages so it repaints during long work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torlafen
{
	//стартовая форма
	public partial class FormInit : Form
	{
		
		//сигнатура делегата события
		public delegate void DelegateEventInitPhase(object sender,int Phase);
		public event DelegateEventInitPhase EventInitPhase;

		//текущая фаза запуска
		private int Phase = 0;

		//конструктор класса
		public FormInit()
		{
			InitializeComponent();
			label1.Text = ClassLoc.St("Визуальный конструктор отчетов|Report Designer");
			lblName.Text = ClassLoc.St("EVRATRA|EvraTra");
			labelVersion.Text = ClassLoc.St("Версия|Version");
			lblInfo.Text = ClassLoc.St("Идет загрузка приложения|Loading application") + "...";
			labelCopy.Text = ClassLoc.St("(C) ООО \"Северсофт\"|(C) Northsoft Ltd.") + " 2017-2021";
		}

		//событие загрузки формы
		private void FormInit_Load(object sender, EventArgs e)
		{
			System.Version Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			// Unlike the about box, only Major.Minor is shown here.
			labelVersion.Text = labelVersion.Text + " " + Ver.Major.ToString() + "." + Ver.Minor.ToString();
		}

		//таймер на срабатывании
		private void timerNext_Tick(object sender, EventArgs e)
		{
			// Stopping here means no further phase runs until a subscriber calls StartDelay;
			// without a subscriber, startup stays at phase 1.
			timerNext.Stop();
			Phase++;
			// The first event carries Phase 1.
			if (EventInitPhase != null) EventInitPhase(this, Phase);
		}

		//метод обновления информации
		public void RefreshInfo(string Info)
		{
			lblInfo.Text = Info;
			// Processes pending window messages so the new text paints before the caller's work
			// continues.
			Application.DoEvents();
		}

		public void StartDelay(int msInterval)
		{
			timerNext.Interval = msInterval;
			timerNext.Enabled = true;
		}
	}
}
