/*
 * Renders preview text into a WPF TextBlock as colored runs and clickable hyperlinks. PreviewIdea
 * and PreviewSublink are the entry points. Each clears the control, then appends inlines in a
 * fixed order through HandleTitle, HandleDescription, HandleUrl and CreateSublink, which build on
 * AddRun. Every change to the control's Inlines or Width goes through Dispatcher.Invoke, so
 * callers may run off the UI thread and the inlines still land in call order. A null model falls
 * back to PreviewConfig values, and every hyperlink opens its address through CreateSublink_Click.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Editor.Domain.Config;

namespace Editor.Domain.Common
{
	public static class PreviewHelper
	{
		/// <summary>
		/// Empties the inlines and sets Width back to NaN so the TextBlock sizes itself again,
		/// undoing the fixed 265 width that the Right layout of PreviewIdea applies. A null control
		/// is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Clear(TextBlock ViewControl)
		{
			try
			{
				if (ViewControl != null)
				{
					ViewControl.Dispatcher.Invoke((Action)delegate
					{
						ViewControl.Inlines.Clear();
						ViewControl.Width = double.NaN;
					}, new object[0]);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PreviewIdea(IdeaPreviewModel PreviewModel, TextBlock ViewControl)
		{
			try
			{
				// If either argument is null, a default model is built from PreviewConfig, so the
				// preview shows the configured sample idea with the default Post value.
				if (PreviewModel == null || ViewControl == null)
				{
					PreviewModel = new IdeaPreviewModel();
					PreviewModel.Title = PreviewConfig.Idea_Title;
					PreviewModel.Desc1 = PreviewConfig.Idea_Desc1;
					PreviewModel.VisitUrl = PreviewConfig.Idea_VisitUrl;
					PreviewModel.ShowUrl = PreviewConfig.Idea_ShowUrl;
				}
				Clear(ViewControl);
				if (!string.IsNullOrEmpty(PreviewModel.Title))
				{
					HandleTitle(PreviewModel.Title, ViewControl);
				}
				// LeftDesc puts the description and the URL each on its own line under the title.
				if (PreviewModel.Post == IdeaPreviewPost.LeftDesc)
				{
					if (!string.IsNullOrEmpty(PreviewModel.Desc1))
					{
						ViewControl.Dispatcher.Invoke((Action)delegate
						{
							ViewControl.Inlines.Add("\r\n");
						}, new object[0]);
						HandleDescription(PreviewModel.Desc1, ViewControl);
					}
					if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
					{
						ViewControl.Dispatcher.Invoke((Action)delegate
						{
							ViewControl.Inlines.Add("\r\n");
						}, new object[0]);
						HandleUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
					}
				}
				// LeftLink breaks the line before the description but appends the URL directly
				// after it, on the same line.
				if (PreviewModel.Post == IdeaPreviewPost.LeftLink)
				{
					if (!string.IsNullOrEmpty(PreviewModel.Desc1))
					{
						ViewControl.Dispatcher.Invoke((Action)delegate
						{
							ViewControl.Inlines.Add("\r\n");
						}, new object[0]);
						HandleDescription(PreviewModel.Desc1, ViewControl);
					}
					if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
					{
						HandleUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
					}
				}
				// LeftDesc and LeftLink end here, and any Post value other than the three handled
				// ones leaves only the title.
				if (PreviewModel.Post != IdeaPreviewPost.Right)
				{
					return;
				}
				// The Right layout fixes the width at 265 so the text wraps in a narrow column,
				// and the next Clear restores automatic width.
				ViewControl.Dispatcher.Invoke((Action)delegate
				{
					ViewControl.Width = 265.0;
				}, new object[0]);
				if (!string.IsNullOrEmpty(PreviewModel.Desc1))
				{
					ViewControl.Dispatcher.Invoke((Action)delegate
					{
						ViewControl.Inlines.Add("\r\n");
					}, new object[0]);
					HandleDescription(PreviewModel.Desc1, ViewControl);
				}
				if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
				{
					ViewControl.Dispatcher.Invoke((Action)delegate
					{
						ViewControl.Inlines.Add("\r\n");
					}, new object[0]);
					HandleUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PreviewSublink(SublinkPreviewModel PreviewModel, TextBlock ViewControl)
		{
			// Only a null argument swaps in config defaults, and then all five slots share
			// Sublink_DescUrl as their target.
			if (PreviewModel == null || ViewControl == null)
			{
				PreviewModel = new SublinkPreviewModel();
				PreviewModel.Des1 = PreviewConfig.Sublink_Desc1;
				PreviewModel.Des1URL = PreviewConfig.Sublink_DescUrl;
				PreviewModel.Des2 = PreviewConfig.Sublink_Desc2;
				PreviewModel.Des2URL = PreviewConfig.Sublink_DescUrl;
				PreviewModel.Des3 = PreviewConfig.Sublink_Desc3;
				PreviewModel.Des3URL = PreviewConfig.Sublink_DescUrl;
				PreviewModel.Des4 = PreviewConfig.Sublink_Desc4;
				PreviewModel.Des4URL = PreviewConfig.Sublink_DescUrl;
				PreviewModel.Des5 = PreviewConfig.Sublink_Desc5;
				PreviewModel.Des5URL = PreviewConfig.Sublink_DescUrl;
			}
			// Title, description and URL come from the Idea settings in PreviewConfig, not from
			// the model; only the five sublinks are read from PreviewModel.
			string title = PreviewConfig.Idea_Title;
			string desc1 = PreviewConfig.Idea_Desc1;
			string visitUrl = PreviewConfig.Idea_VisitUrl;
			string showUrl = PreviewConfig.Idea_ShowUrl;
			Clear(ViewControl);
			if (!string.IsNullOrEmpty(title))
			{
				HandleTitle(title, ViewControl);
			}
			// The URL follows the title on the same line, and the description then starts a new
			// line.
			if (!string.IsNullOrEmpty(showUrl))
			{
				HandleUrl(showUrl, visitUrl, ViewControl);
			}
			if (!string.IsNullOrEmpty(desc1))
			{
				ViewControl.Dispatcher.Invoke((Action)delegate
				{
					ViewControl.Inlines.Add("\r\n");
				}, new object[0]);
				HandleDescription(desc1, ViewControl);
			}
			ViewControl.Dispatcher.Invoke((Action)delegate
			{
				// Two ideographic spaces indent the row of sublinks.
				ViewControl.Inlines.Add("\u3000\u3000");
			}, new object[0]);
			// Each of the five slots gets its own separator color, and empty slots are skipped
			// without leaving a gap.
			if (!string.IsNullOrEmpty(PreviewModel.Des1))
			{
				CreateSublink(PreviewModel.Des1, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#58B7F5")), PreviewModel.Des1URL, ViewControl);
			}
			if (!string.IsNullOrEmpty(PreviewModel.Des2))
			{
				CreateSublink(PreviewModel.Des2, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5CCA8C")), PreviewModel.Des2URL, ViewControl);
			}
			if (!string.IsNullOrEmpty(PreviewModel.Des3))
			{
				CreateSublink(PreviewModel.Des3, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#e58250")), PreviewModel.Des3URL, ViewControl);
			}
			if (!string.IsNullOrEmpty(PreviewModel.Des4))
			{
				CreateSublink(PreviewModel.Des4, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3D471")), PreviewModel.Des4URL, ViewControl);
			}
			if (!string.IsNullOrEmpty(PreviewModel.Des5))
			{
				CreateSublink(PreviewModel.Des5, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CC75D3")), PreviewModel.Des5URL, ViewControl);
			}
		}

		/// <summary>
		/// Appends one Run to the control. CRLF pairs are removed so a run never breaks a line;
		/// callers add line breaks as separate inlines. A null brush gives black text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddRun(string showStr, Brush color, TextBlock TextBlockShowView)
		{
			try
			{
				if (TextBlockShowView != null)
				{
					TextBlockShowView.Dispatcher.Invoke((Action)delegate
					{
						if (showStr.Contains("\r\n"))
						{
							showStr = showStr.Replace("\r\n", "");
						}
						Run run = new Run(showStr);
						if (color != null)
						{
							run.Foreground = color;
						}
						else
						{
							run.Foreground = new SolidColorBrush(Colors.Black);
						}
						TextBlockShowView.Inlines.Add(run);
					}, new object[0]);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		/// <summary>
		/// Splits text on brace markers: text outside braces is added in the default color and text
		/// inside in red. For "a{b}c" this yields the runs "a", "b" in red, then "c". Empty braces
		/// add nothing, and a "{" inside braces is kept as content, so "{a{b}" highlights "a{b".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleDescription(string Description, TextBlock ViewControl)
		{
			try
			{
				string plainText = "";
				string braced = "";
				string highlighted = "";
				for (int i = 0; i < Description.Length; i++)
				{
					char c = Description[i];
					if (c.Equals('{'))
					{
						braced += c.ToString();
						// Scans for the closing brace. Setting i to j makes the outer loop resume
						// after the characters consumed here.
						for (int j = i + 1; j < Description.Length; j++)
						{
							char c2 = Description[j];
							braced += c2.ToString();
							if (c2.Equals('}'))
							{
								highlighted = braced.Remove(0, 1);
								highlighted = highlighted.Remove(highlighted.Length - 1, 1);
								if (!string.IsNullOrEmpty(plainText))
								{
									AddRun(plainText, null, ViewControl);
								}
								if (!string.IsNullOrEmpty(highlighted))
								{
									AddRun(highlighted, Brushes.Red, ViewControl);
								}
								plainText = "";
								highlighted = "";
								braced = "";
								i = j;
								break;
							}
							i = j;
						}
					}
					else
					{
						plainText += c.ToString();
					}
				}
				if (!string.IsNullOrEmpty(plainText))
				{
					AddRun(plainText, null, ViewControl);
				}
				// An unclosed brace leaves its text in braced, which is shown unhighlighted with
				// the brace itself, after any earlier plain text: "x{y" gives "x" then "{y".
				if (!string.IsNullOrEmpty(braced))
				{
					AddRun(braced, null, ViewControl);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		/// <summary>
		/// Appends a "|  " separator in the slot color, a blue hyperlink and a trailing spacer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateSublink(string Description, SolidColorBrush color, string VisitUrl, TextBlock ViewControl)
		{
			if (string.IsNullOrEmpty(VisitUrl))
			{
				VisitUrl = PreviewConfig.Idea_VisitUrl;
			}
			else if (!VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith("https://"))
			{
				VisitUrl = "http://" + VisitUrl;
			}
			if (!Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute))
			{
				VisitUrl = PreviewConfig.Idea_VisitUrl;
			}
			ViewControl.Dispatcher.Invoke((Action)delegate
			{
				Run separator = new Run("|  ");
				separator.Foreground = color;
				ViewControl.Inlines.Add(separator);
				Hyperlink link = new Hyperlink(new Run(Description)
				{
					Foreground = Brushes.Blue
				});
				link.Foreground = Brushes.Blue;
				link.NavigateUri = new Uri(VisitUrl);
				link.Click += CreateSublink_Click;
				ViewControl.Inlines.Add(link);
				Run spacer = new Run("\u3000 \u3000");
				ViewControl.Inlines.Add(spacer);
			}, new object[0]);
		}

		/// <summary>
		/// Click handler shared by CreateSublink, HandleUrl and HandleUrlWithoutUnderline. It opens
		/// the link's absolute address through Process.Start and logs any failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateSublink_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process.Start(((Hyperlink)sender).NavigateUri.AbsoluteUri);
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		/// <summary>
		/// Uses the same brace parsing as HandleDescription, but text outside braces and an
		/// unclosed remainder are blue instead of black, and a null control is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleTitle(string Description, TextBlock ViewControl)
		{
			try
			{
				if (ViewControl != null)
				{
					string plainText = "";
					string braced = "";
					string highlighted = "";
					for (int i = 0; i < Description.Length; i++)
					{
						char c = Description[i];
						if (c.Equals('{'))
						{
							braced += c.ToString();
							for (int j = i + 1; j < Description.Length; j++)
							{
								char c2 = Description[j];
								braced += c2.ToString();
								if (c2.Equals('}'))
								{
									highlighted = braced.Remove(0, 1);
									highlighted = highlighted.Remove(highlighted.Length - 1, 1);
									if (!string.IsNullOrEmpty(plainText))
									{
										AddRun(plainText, Brushes.Blue, ViewControl);
									}
									if (!string.IsNullOrEmpty(highlighted))
									{
										AddRun(highlighted, Brushes.Red, ViewControl);
									}
									plainText = "";
									highlighted = "";
									braced = "";
									i = j;
									break;
								}
								i = j;
							}
						}
						else
						{
							plainText += c.ToString();
						}
					}
					if (!string.IsNullOrEmpty(plainText))
					{
						AddRun(plainText, Brushes.Blue, ViewControl);
					}
					if (!string.IsNullOrEmpty(braced))
					{
						AddRun(braced, Brushes.Blue, ViewControl);
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		/// <summary>
		/// Appends ShowUrl as green hyperlink text. A missing scheme is prefixed as in
		/// CreateSublink, but with no fallback: if VisitUrl is empty or not well formed, the link
		/// gets no target or click handler, so it shows but does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleUrl(string ShowUrl, string VisitUrl, TextBlock ViewControl)
		{
			try
			{
				if (!string.IsNullOrEmpty(VisitUrl) && !VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith("https://"))
				{
					VisitUrl = "http://" + VisitUrl;
				}
				if (ViewControl != null)
				{
					ViewControl.Dispatcher.Invoke((Action)delegate
					{
						Hyperlink link = new Hyperlink(new Run(ShowUrl)
						{
							Foreground = Brushes.Green
						});
						link.Foreground = Brushes.Green;
						if (!string.IsNullOrEmpty(VisitUrl) && Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute))
						{
							link.NavigateUri = new Uri(VisitUrl);
							link.Click += CreateSublink_Click;
						}
						ViewControl.Inlines.Add(link);
					}, new object[0]);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Print.Error(ex);
			}
		}

		/// <summary>
		/// Works like HandleUrl except that TextDecorations is cleared, which removes the hyperlink
		/// underline.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleUrlWithoutUnderline(string ShowUrl, string VisitUrl, TextBlock ViewControl)
		{
			if (!string.IsNullOrEmpty(VisitUrl) && !VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith("https://"))
			{
				VisitUrl = "http://" + VisitUrl;
			}
			ViewControl.Dispatcher.Invoke((Action)delegate
			{
				Hyperlink link = new Hyperlink(new Run(ShowUrl)
				{
					Foreground = Brushes.Green
				});
				link.TextDecorations = null;
				link.Foreground = Brushes.Green;
				if (!string.IsNullOrEmpty(VisitUrl) && Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute))
				{
					link.NavigateUri = new Uri(VisitUrl);
					link.Click += CreateSublink_Click;
				}
				ViewControl.Inlines.Add(link);
			}, new object[0]);
		}
	}
}
