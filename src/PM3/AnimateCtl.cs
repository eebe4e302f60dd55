/*
 * Plays a horizontal strip of equally wide frames held in Bitmap, drawing one frame per tick of a
 * thread-pool timer onto a Graphics created in the constructor. StartAnimation needs Bitmap set
 * first, because it derives the frame count from the bitmap's width; for example, 320 / 32 gives
 * 10 frames. drawLock keeps ticks and Dispose from overlapping.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PM3
{
	public class AnimateCtl : System.Windows.Forms.Control
	{
		Graphics graphics;
		System.Threading.Timer fTimer;
		TimerCallback fTimerClbk;
		readonly object drawLock = new object();

		int frameWidth, frameHeight, loopCount, loopCounter, frameCount, currentFrame;
		Bitmap bitmap;
		
		public AnimateCtl()
		{
			graphics = this.CreateGraphics();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				lock (drawLock) {
					if (fTimer != null) {
						fTimer.Dispose();
					}
					if (graphics != null) {
						graphics.Dispose();
					}
				}
			}
			base.Dispose(disposing);
		}
		
		public void StartAnimation(int frWidth, int DelayInterval, int LoopCount)
		{
			if (fTimer != null) {
				fTimer.Dispose();
			}
			
			frameWidth = frWidth;
			loopCount = LoopCount;
			
			loopCounter = 0;
			frameCount = bitmap.Width / frameWidth;
			
			frameHeight = bitmap.Height;

			this.Width = frameWidth;
			this.Height = frameHeight;

			fTimerClbk = new TimerCallback(timer1_Tick);
			AutoResetEvent autoEvent = new AutoResetEvent(false);
			fTimer = new System.Threading.Timer(fTimerClbk, autoEvent, DelayInterval, DelayInterval);
			}
		
		private void timer1_Tick(object sender)
		{
			// A tick that cannot take the lock is skipped rather than queued, so a slow draw drops
			// frames instead of piling up.
			if (!Monitor.TryEnter(drawLock)) {
				return;
			}
			try {
				// A loop count of -1 repeats forever. Otherwise the timer is disposed once
				// loopCounter, which advances each time the frame index wraps to 0, reaches
				// loopCount.
				if (loopCount == -1) {
					DrawFrame();
				}else {
					if (loopCount == loopCounter) {
						fTimer.Dispose();
					} else {
						DrawFrame();
					}
				}
			} finally {
				Monitor.Exit(drawLock);
			}
		}

		private void DrawFrame()
		{
			if (currentFrame < (frameCount-1)) {
				currentFrame++;
			}else {
				loopCounter++;
				currentFrame = 0;
			}
			
			Draw(currentFrame);
		}

		public Bitmap Bitmap
		{
			get {return bitmap;}
			set {bitmap = value;}
		}

		private void Draw(int iframe)
		{
			try
			{
				int x = iframe * frameWidth;
				Rectangle rectSource = new Rectangle(x, 0, frameWidth, frameHeight);
			
				graphics.DrawImage(bitmap, 0, 0, rectSource, GraphicsUnit.Pixel);
			}
			catch (System.Exception)
			{
				fTimer.Dispose();
			}
			
		}
	}
}
