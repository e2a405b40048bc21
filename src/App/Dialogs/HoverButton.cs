/*
 * Paints a Button itself: it clears to BackColor, and only while the cursor is over the enabled
 * button does it draw an optional hover fill and a one-pixel bevel. The bevel's top-left and
 * bottom-right colors swap while the left mouse button is held, and TooltipText is shown when the
 * button is not pressed. Mouse enter, leave, down and up all invalidate the button, so OnPaint
 * checks the live cursor and button state again each time. Extra drawing can be attached through
 * AddPaintHandler and runs after the built-in painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace App.Dialogs
{
	[System.ComponentModel.ToolboxItem(true), System.Drawing.ToolboxBitmap(typeof(HoverButton))]
	public class HoverButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// 左ボタンが押された状態で描画されたかどうか
		/// </summary>
		private bool isPressed;

		/// <summary>OnPaintでの描画後に呼ばれるハンドラ</summary>
		private PaintEventHandler afterPaint;

/// <summary>
/// Applied at paint time while the cursor hovers without pressing, so a new value takes effect on
/// the next repaint.
/// </summary>
public string TooltipText = global::Resources.StringTable.GetString0();
private System.Drawing.Color normalBorderColor = System.Drawing.Color.Black;
private System.Drawing.Color pressedBorderColor = System.Drawing.Color.White;
/// <summary>
/// Transparent means no hover fill is drawn.
/// </summary>
private System.Drawing.Color hoverBackColor = System.Drawing.Color.Transparent;

private System.ComponentModel.IContainer components;
private System.Windows.Forms.ToolTip toolTip;

#region    COMPONENT DESIGNER

/// <summary>
/// Adding the button to the container makes it disposed along with that container.
/// </summary>
public HoverButton(System.ComponentModel.IContainer container)
{
	container.Add(this);
	InitializeComponent();
}

public HoverButton()
{
	InitializeComponent();
}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			toolTip = new System.Windows.Forms.ToolTip(components);
			SuspendLayout();
			toolTip.Active = false;
			toolTip.ShowAlways = true;
			ResumeLayout(false);
		}

#endregion COMPONENT DESIGNER

		/// <summary>通常時の左上枠色を返します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public Color GetNormalBorderColor()
		{
			return normalBorderColor;
		}

		/// <summary>通常時の左上枠色をセットします</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public void SetNormalBorderColor(Color color)
		{
			normalBorderColor = color;
		}

		/// <summary>押下時の左上枠色を返します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public Color GetPressedBorderColor()
		{
			return pressedBorderColor;
		}

		/// <summary>押下時の左上枠色をセットします</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public void SetPressedBorderColor(Color color)
		{
			pressedBorderColor = color;
		}

		/// <summary>カーソルが乗ったときの背景色を返します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public Color GetHoverBackColor()
		{
			return hoverBackColor;
		}

		/// <summary>カーソルが乗ったときの背景色をセットします</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public void SetHoverBackColor(Color color)
		{
			hoverBackColor = color;
		}

		/// <summary>押された状態で描画されたかどうかを返します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public bool GetIsPressed()
		{
			// Reflects the state from the last paint, not the live mouse state; OnMouseLeave
			// resets it.
			return isPressed;
		}
		
		/// <summary>OnPaintでの描画後に呼ばれるハンドラを登録します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public void AddPaintHandler(PaintEventHandler handler)
		{
			// If another thread changed afterPaint between the read and the compare-exchange, the
			// loop retries with the newer list. Combining with a null list yields the handler
			// alone.
			PaintEventHandler current = afterPaint;
			PaintEventHandler previous;
			do {
				previous = current;
				PaintEventHandler combined = (PaintEventHandler)global::System.Delegate.Combine(previous, handler);
				current = global::System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref afterPaint, combined, previous);
			} while ((object)current != (object)previous);
		}

		/// <summary>登録したOnPaintでの描画後に呼ばれるハンドラを削除します</summary>
		[System.Runtime.CompilerServices.SpecialName()]
		public void RemovePaintHandler(PaintEventHandler handler)
		{
			// Removing a handler that was never added leaves the list unchanged, and removing the
			// last one leaves null.
			PaintEventHandler current = afterPaint;
			PaintEventHandler previous;
			do {
				previous = current;
				PaintEventHandler removed = (PaintEventHandler)global::System.Delegate.Remove(previous, handler);
				current = global::System.Threading.Interlocked.CompareExchange<PaintEventHandler>(ref afterPaint, removed, previous);
			} while ((object)current != (object)previous);
		}

		/// <summary>
		/// 描画処理を行います
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// base.OnPaint is never called, so standard button visuals are not drawn and
			// afterPaint takes the place of Paint subscribers.
			graphics.Clear(this.BackColor);

			// カーソルの位置
			Point cursor = Cursor.Position;
			// ボタン上にカーソルがある＝枠を描く
			if (this.RectangleToScreen(this.ClientRectangle).Contains(cursor) && this.Enabled) {
				// 背景色をセットしてある（デフォルトは透明）
				if (hoverBackColor != Color.Transparent) {
					graphics.FillRectangle(new SolidBrush(hoverBackColor), this.ClientRectangle);
				}
				Pen topLeftPen;
				Pen bottomRightPen;
				// Control.MouseButtons holds every pressed button, so only the left button alone
				// counts: Left together with Right does not equal Left.
				if (MouseButtons == MouseButtons.Left) {
					// 押下時の色（デフォルトは白色）
					topLeftPen = new Pen(pressedBorderColor);
					// 通常時の色（デフォルトは黒色）
					bottomRightPen = new Pen(normalBorderColor);
					isPressed = true;
				} else {
					// 通常時の色（デフォルトは黒色）
					topLeftPen = new Pen(normalBorderColor);
					// 押下時の色（デフォルトは白色）
					bottomRightPen = new Pen(pressedBorderColor);

					isPressed = false;
					// The tooltip is reset only when it is inactive or its text differs, so
					// hovering does not reassign it on every paint.
					if (!toolTip.Active | toolTip.GetToolTip(this) != TooltipText) {
						toolTip.SetToolTip(this, TooltipText);
						toolTip.Active = true;
					}
				}
				// Example for a 20×10 button: top (0,0)-(19,0), left (0,1)-(0,8), bottom
				// (0,9)-(19,9), right (19,1)-(19,8).
				graphics.DrawLine(topLeftPen, 0, 0, this.Width - 1, 0);
				graphics.DrawLine(topLeftPen, 0, 1, 0, this.Height - 2);
				graphics.DrawLine(bottomRightPen, 0, (this.Height - 1), this.Width - 1, this.Height - 1);
				graphics.DrawLine(bottomRightPen, (this.Width - 1), 1, this.Width - 1, this.Height - 2);
			}
			//ハンドラに登録されている描画後処理を呼び出す
			if (afterPaint != null) {
				// Runs on every paint, hovered or not, after the built-in drawing.
				afterPaint(this, e);
			}
		}

		/// <summary>マウスが枠内に入りました</summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Invalidate();
		}

		/// <summary>マウスが枠外に出ました</summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// A paint after the cursor leaves skips the hover branch, so the pressed flag would
			// otherwise stay stale.
			isPressed = false;
			Invalidate();
		}

		/// <summary>マウスボタンが押されました</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Repaints so that the bevel swaps as the left button goes down; OnMouseUp repaints to
			// swap it back.
			Invalidate();
		}

		/// <summary>マウスボタンが離されました</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Invalidate();
		}
	}
}
