using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;

namespace Explorer
{
	public partial class BrowserForm : DockForm
	{
		public static Color DarkPanelColor = Color.FromArgb(45, 45, 48);

		public static Color DarkBorderColor = Color.FromArgb(27, 27, 28);

		public static int[] ZoomLevels = new int[] { 150, 200, 300, 400, 500, 600 };

		public static int DefaultWidth2 = 400;

		public static int LoadDelayMs = 2000;

		public static OrderedDictionary PageIndex = new OrderedDictionary();

		public static OrderedDictionary PageNodes = new OrderedDictionary();

		public static PreviewPopup Pages = new PreviewPopup();

		public static List<string> PendingPaths = new List<string>();

		public class TagRefresher
		{
			public TagRefresher()
			{
			}

			public TagRefresher(TreeNode[] nodes, int index, PictureBox display, BrowserForm owner)
			{
				this.Nodes = nodes;
				this.Index = index;
				this.Display = display;
				this.Owner = owner;
			}

			public TreeNode CurrentNode()
			{
				return this.Nodes[this.Index];
			}

			public Image RenderImage()
			{
				this.NeedsRedraw = true;
				return this.Render();
			}

			public Image Render()
			{
				try
				{
					// Index 0 is the root entry; overlay lookup then uses the node itself instead
					// of Nodes[0].
					bool flag = this.Index == 0;
					TreeNode treeNode = this.Nodes[this.Index];
					TreeNode treeNode2 = this.Nodes[0];
					// Render only draws once per request: the flag is cleared before drawing, so a
					// second call returns null until RenderImage sets it again.
					if (this.NeedsRedraw)
					{
						this.NeedsRedraw = false;
						// A cached bitmap at this index, or no display box, skips drawing and the
						// method returns null.
						if (this.Display != null && (this.Bitmaps == null || this.Bitmaps[this.Index] == null))
						{
							if (treeNode != null)
							{
								Image image = ExplorerView.GetNodeBitmap(treeNode);
								if (image != null)
								{
									TreeNode treeNode3 = ((flag && NodeHelper.P(treeNode)) ? treeNode : treeNode2);
									if (treeNode3 != null)
									{
										List<TreeNode> gvy = ((TreeItem)treeNode3.Tag).Context.gvy;
										if (gvy != null)
										{
											// Returns -1 when no match is found in gvy; the
											// overlay source then falls back to the node's own
											// context.
											int num = ItemFinder.SearchIndex(gvy, NodeHelper.P(treeNode) ? ((TreeItem)(flag ? treeNode3 : treeNode).Tag).Context.A() : ((((TreeItem)treeNode.Tag).Context.gvy.Count != 0) ? ((TreeItem)treeNode.Tag).Context.A() : ((TreeItem)treeNode.Tag).FullPath), true, false, false, -1, 1, true);
											Image image2;
											Image image3;
											Image image4;
											if (fenbeTix.fenbeTix.LoadNodeIcons(num != -1 && NodeHelper.P(treeNode2), false, (num != -1) ? gvy[num] : ((TreeItem)treeNode.Tag).Context.a(), out image2, out image3, out image4))
											{
												// Overlays are drawn straight onto the node bitmap,
												// so the returned image already carries them; the
												// Graphics object is never disposed here.
												Graphics graphics = Graphics.FromImage(image);
												if (image2 != null)
												{
													if (graphics != null)
													{
														// The three overlays are laid out in 16-pixel cells:
														// first at (0,0), second at (16,0), third at (0,16).
														graphics.DrawImage(image2, 0, 0);
													}
													if (((TreeItem)treeNode2.Tag).Context.gvw == num)
													{
														if (graphics != null)
														{
															graphics.DrawImage(IconResources.cp(), 0, 0);
														}
													}
												}
												if (image3 != null)
												{
													if (graphics != null)
													{
														graphics.DrawImage(image3, 16, 0);
													}
												}
												if (image4 != null)
												{
													if (graphics != null)
													{
														graphics.DrawImage(image4, 0, 16);
													}
												}
											}
										}
									}
									try
									{
										Image image5 = this.Display.Image;
										if (image5 != null)
										{
											image5.Dispose();
										}
									}
									catch (Exception ex)
									{
										fenbeTix.fenbeTix.LogMessage(1, true, StringTable.GetString6316() + ex.Message);
										fenbeTix.fenbeTix.LogMessage(1, false, ex.StackTrace);
									}
									Image image6;
									// The previous image was disposed first so each redraw does
									// not leak a GDI bitmap; the new image is assigned and
									// returned as the same reference.
									this.Display.Image = (image6 = image);
									return image6;
								}
							}
						}
					}
				}
				catch (Exception ex2)
				{
					fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6317() + ex2.Message);
					fenbeTix.fenbeTix.LogMessage(0, false, ex2.StackTrace);
				}
				return null;
			}

			public Bitmap[] Bitmaps;

			public TreeNode[] Nodes;

			public int Index;

			public bool NeedsRedraw = true;

			public PictureBox Display;

			public BrowserForm Owner;
		}

		/// <summary>
		/// Runs static methods on the thread pool; every job's first argument must be a
		/// ScanJobHolder, or CancelAndWait and SetPaused throw on the cast.
		/// </summary>
		public class BackgroundWorkQueue
		{
			public void Enqueue(WaitCallback callback, params object[] args)
			{
				BrowserForm.BackgroundWorkQueue.QueuedWork work = new BrowserForm.BackgroundWorkQueue.QueuedWork();
				work.Arguments = args;
				// Only the MethodInfo is kept and invoked with a null target, so the callback must
				// be a static method.
				work.Method = callback.Method;
				work.Done = new AutoResetEvent(false);
				BrowserForm.BackgroundWorkQueue.QueuedWork work2 = work;
				// The list is not locked; Enqueue, SetPaused and CancelAndWait are expected on one
				// thread.
				this.workItems.Add(work2);
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunWork), work2);
			}

			private void RunWork(object state)
			{
				BrowserForm.BackgroundWorkQueue.QueuedWork work = (BrowserForm.BackgroundWorkQueue.QueuedWork)state;
				work.Method.Invoke(null, work.Arguments);
				// If the invoked method throws, Done is never set and CancelAndWait blocks on that
				// job indefinitely.
				work.Done.Set();
			}

			/// <summary>
			/// Counts jobs queued since the last CancelAndWait, including ones already finished.
			/// </summary>
			public int PendingCount()
			{
				return this.workItems.Count;
			}

			public void CancelAndWait()
			{
				using (List<BrowserForm.BackgroundWorkQueue.QueuedWork>.Enumerator enumerator = this.workItems.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BrowserForm.BackgroundWorkQueue.QueuedWork work = enumerator.Current;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Cancelled = true;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Paused = false;
						work.Done.WaitOne();
					}
				}
				// Cleared only after every job has signalled, so no job is dropped while it is
				// still running.
				this.workItems.Clear();
			}

			public void SetPaused(bool paused)
			{
				using (List<BrowserForm.BackgroundWorkQueue.QueuedWork>.Enumerator enumerator = this.workItems.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BrowserForm.BackgroundWorkQueue.QueuedWork work = enumerator.Current;
						((BrowserForm.ScanJobHolder)work.Arguments[0]).State.Paused = paused;
					}
				}
			}

			private readonly List<BrowserForm.BackgroundWorkQueue.QueuedWork> workItems = new List<BrowserForm.BackgroundWorkQueue.QueuedWork>();

			private class QueuedWork
			{
				public MethodInfo Method
				{
					get
					{
						return this.method;
					}
					set
					{
						this.method = value;
					}
				}

				public object[] Arguments
				{
					get
					{
						return this.arguments;
					}
					set
					{
						this.arguments = value;
					}
				}

				public AutoResetEvent Done
				{
					get
					{
						return this.done;
					}
					set
					{
						this.done = value;
					}
				}

				private MethodInfo method;

				private object[] arguments;

				private AutoResetEvent done;
			}
		}

		public class ScanJob
		{
			public bool Cancelled;

			public bool Paused;

			public List<TreeNode> Nodes;

			public int Index;

			public Control Control;
		}

		public class ScanJobHolder
		{
			public ScanJobHolder(BrowserForm.ScanJob state)
			{
				this.State = state;
			}

			public BrowserForm.ScanJob State;
		}

		private class ClickInfo
		{
			public Color Tint = Color.Black;

			public NodeLayout Layout;

			public Point Location;

			public TreeNode Node;
		}

		private struct CellMetrics
		{
			public uint Key;

			public uint Seed;

			public int OffsetX;

			public int OffsetY;

			public uint Stride;

			public int Gap;

			public int Anchor;
		}
	}
}
