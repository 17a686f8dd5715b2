using System;
using System.Collections.Generic;

/// <summary>
/// Local events between views, keyed by the argument's type.
/// </summary>
public class EventMgr
{
	public static readonly EventMgr Instance = new EventMgr();

	private Dictionary<Type, List<Delegate>> m_dListeners = new Dictionary<Type, List<Delegate>>();

	public void AddListener<T>(Action<T> listener)
	{
		List<Delegate> list;
		if (!m_dListeners.TryGetValue(typeof(T), out list))
		{
			list = new List<Delegate>();
			m_dListeners[typeof(T)] = list;
		}
		list.Add(listener);
	}

	public void Raise<T>(T arg)
	{
		List<Delegate> list;
		if (!m_dListeners.TryGetValue(typeof(T), out list))
		{
			return;
		}
		foreach (Delegate listener in list.ToArray())
		{
			((Action<T>)listener)(arg);
		}
	}
}

/// <summary>
/// The server's data was replaced; every view refreshes.
/// </summary>
public class Dabaojian
{
}

public class ClickBottomArg
{
	public int index;
}

public class RefreshDiggerUI
{
}
