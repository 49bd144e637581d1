/*
 * Supplies assemblies the runtime cannot find from this library's embedded resources. Initialize
 * creates one resolver whose OnAssemblyResolve handles the app domain's AssemblyResolve event.
 * Each request maps the requested name to a resource name, loads that resource once as an
 * assembly, caches it by short name and returns it, or null when nothing matches.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using a2eB9JmUpRorYjCTIg;

namespace Editor.Domain.Loader
{
	internal class EmbeddedAssemblyResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmbeddedAssemblyResolver()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			currentDomain.AssemblyResolve += this.OnAssemblyResolve;
		}

		/// <summary>
		/// The static flag makes repeat calls return early, so only the first call adds a handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			if (EmbeddedAssemblyResolver.initialized)
			{
				return;
			}
			EmbeddedAssemblyResolver.initialized = true;
			new EmbeddedAssemblyResolver();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Assembly OnAssemblyResolve(object o, ResolveEventArgs ao)
		{
			if (this.loadedAssemblies == null)
			{
				this.loadedAssemblies = new Hashtable();
			}
			if (this.loadedAssemblies[this.GetShortName(ao.Name.Trim())] == null)
			{
				try
				{
					RSACryptoServiceProvider.UseMachineKeyStore = true;
					string text = null;
					MD5 md = new MD5CryptoServiceProvider();
					// The resource name is a fixed prefix plus the Base64 MD5 hash of the short
					// name's UTF-16 bytes.
					byte[] bytes = Encoding.Unicode.GetBytes(this.GetShortName(ao.Name.Trim()));
					text = gOFeVWlZOQnRdEl8je.PD2YPJgjdT(39754) + Convert.ToBase64String(md.ComputeHash(bytes));
					Stream manifestResourceStream = Type.GetTypeFromHandle(ModuleTokenResolver.ResolveTypeHandle(33554736)).Assembly.GetManifestResourceStream(text);
					if (manifestResourceStream != null)
					{
						try
						{
							BinaryReader binaryReader = new BinaryReader(manifestResourceStream);
							binaryReader.BaseStream.Position = 0L;
							byte[] rawAssembly = new byte[manifestResourceStream.Length];
							binaryReader.Read(rawAssembly, 0, rawAssembly.Length);
							binaryReader.Close();
							Assembly assembly = Assembly.Load(rawAssembly);
							// Stored under the loaded assembly's own short name, so the lookup
							// below only hits if it equals the requested one.
							this.loadedAssemblies.Add(this.GetShortName(assembly.FullName.Trim()), assembly);
						}
						catch
						{
						}
					}
				}
				catch (Exception)
				{
				}
			}
			// Failures above are swallowed, and the result comes only from the cache, where null
			// tells the runtime no assembly was found.
			string name = "";
			string text2 = "";
			Assembly result = null;
			try
			{
				name = ao.Name.Trim();
				text2 = this.GetShortName(name);
				if (this.loadedAssemblies[text2] != null)
				{
					result = (Assembly)this.loadedAssemblies[text2];
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Keeps the trimmed text before the first comma, or all of the trimmed text if there is
		/// none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetShortName(string o)
		{
			string text = o.Trim();
			int num = text.IndexOf(',');
			if (num >= 0)
			{
				text = text.Substring(0, num);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EmbeddedAssemblyResolver()
		{
		}

		private Hashtable loadedAssemblies;

		private static bool initialized;
	}
}
