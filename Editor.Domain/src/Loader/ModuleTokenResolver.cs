/*
 * Turns metadata tokens into runtime type and field handles, always resolving them against the
 * first module of this assembly.
 */
using System;
using System.Runtime.CompilerServices;

namespace Editor.Domain.Loader
{
	internal class ModuleTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleTokenResolver()
		{
		}

		/// <summary>
		/// Set once by the static initializer, where GetModules()[0] is the assembly's first
		/// module.
		/// </summary>
		internal static ModuleHandle moduleHandle = typeof(ModuleTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
