/*
 * Classifies a build as production, beta or development, based on an assembly given through
 * SetAssembly.
 */
using System.Reflection;

namespace Intel.DSA.CommonCore.Interfaces
{
	public interface IBuildKind
	{
		void SetAssembly(Assembly assembly);
		bool IsProdBuild();
		bool IsBetaBuild();
		bool IsDevBuild();
	}
}
