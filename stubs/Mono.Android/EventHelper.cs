// Stand-in for Mono.Android's Java.Interop.EventHelper: joins a binding's C# event to the one Java
// listener (an implementor) that all its handlers share.
using System;

namespace Java.Interop {

	public static class EventHelper {

		/// <summary>
		/// Reuses the weakly held implementor if it is still alive, or else creates one through the
		/// factory and hands it to the setter; then attaches the handler.
		/// </summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor,
				Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>
		/// Detaches the handler; once the implementor reports empty, calls the unsetter and drops
		/// the implementor.
		/// </summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor,
				Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}
