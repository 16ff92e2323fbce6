// Observer Pattern for a value, T, where any listeners registered will be called when the value is updated
using System;
using System.Collections.Generic;
using UnityEngine;


public class ValueObserver<T>
{

	// Current value T of this ValueObserver
	private T _value;

	// Delegate to invoke when our value changes
	private Action<T> _onValueChange;
	private Action<T, T> _onDiffValueChange;

	// Defines the listener mappings - these are used as references to also remove the Action<T> listener
	private Dictionary<object, List<Action<T>>> _mapping = new Dictionary<object, List<Action<T>>>();
	private Dictionary<object, List<Action<T, T>>> _diffMapping = new Dictionary<object, List<Action<T, T>>>();

	// Default constructor with a default value
	public ValueObserver()
	{
	}

	// The constructor that takes a defaultValue
	public ValueObserver( T defaultValue )
	{
		this._value = defaultValue;
	}

	public T Value
	{
		// Returns the last set value of T
		get { return this._value; }

		// Sets the value of T, invokes _onValueChange only if the value has changed
		set
		{
			// Two nulls count as unchanged, so clearing an already-null value fires nothing. Only
			// a non-null current value reaches Equals below.
			if( this._value == null && value == null )
				return;

			// Comparison goes through Equals, so a type with value equality fires only on a real
			// change, while a reference type fires only when a different instance is assigned.
			// Setting the same value again notifies nobody.
			if( (this._value == null && value != null) || !this._value.Equals( value ) )
			{
				T previous = this._value;

				// Update the value
				this._value = value;

				// Invoke the action if it exists
				if( this._onValueChange != null )
					this._onValueChange.Invoke( this._value );
				
				// Pass back the value and the previous value
				if( this._onDiffValueChange != null )
					this._onDiffValueChange.Invoke( this._value, previous );
			}
		}
	}

	public void Dispatch()
	{
		if( _onValueChange != null )
			_onValueChange.Invoke( _value );
		
		// A forced push passes the current value as both new and previous, matching what
		// AddListener sends.
		if( _onDiffValueChange != null )
			_onDiffValueChange.Invoke( _value, _value );
	}

	// AddListener method registers the owner as a listener
	public void AddListener( object target, Action<T> listener )
	{
		// The new listener is called at once with the current value, before it is added, so it
		// sees the state immediately and is not called twice.
		listener.Invoke( this._value );
		// Add the listener to the delegate container
		this._onValueChange += listener;
		// If the mapping contains the target, just add it
		if( this._mapping.ContainsKey( target ) )
			this._mapping[target].Add( listener );
		// Otherwise add it
		else
			this._mapping[target] = new List<Action<T>>() { listener };
	}

	// Overloaded AddListener method - gives you an oldValue action
	public void AddListener( object target, Action<T, T> listener )
	{
		// The new listener is called at once with the current value as both new and previous, so
		// it can initialise without waiting for a change.
		listener.Invoke( this._value, this._value );
		
		this._onDiffValueChange += listener;

		if( this._diffMapping.ContainsKey( target ) )
			this._diffMapping[target].Add( listener );
		else
			this._diffMapping[target] = new List<Action<T, T>>() { listener };
	}

	// Removes the listener from the valueChange delegate
	public void RemoveListener( object target, Action<T> listener )
	{
		// If the target has a mapping, conditionally remove it
		if( this._mapping.ContainsKey( target ) && this._mapping[target].Contains( listener ) )
		{
			this._mapping[target].Remove( listener );
			// Removing a delegate that was added more than once takes out only one copy, in step
			// with the single list entry removed just above.
			this._onValueChange -= listener;
		}
	}
	
	// Overloaded RemoveListener method
	public void RemoveListener( object target, Action<T, T> listener )
	{
		// If the target has a mapping, conditionally remove it
		if( this._diffMapping.ContainsKey( target ) && this._diffMapping[target].Contains( listener ) )
		{
			this._diffMapping[target].Remove( listener );
			this._onDiffValueChange -= listener;
		}
	}
	
	// Completely removes a target from receiving _onValueChange updates
	public void RemoveAllListeners( object target )
	{
		// Check the first onValueChanged mapping
		if( this._mapping.ContainsKey( target ) )
		{
			// Remove each simpleListener from the _onValueChange action
			foreach( Action<T> simpleListener in this._mapping[target] )
				this._onValueChange -= simpleListener;

			// Cleanup the simpleListener mapping
			this._mapping.Remove( target );
		}

		// Check the second onValueChanged mapping
		if( this._diffMapping.ContainsKey( target ) )
		{
			// Remove each diffListener from our _onDiffValueChange action
			foreach( Action<T, T> diffListener in this._diffMapping[target] )
				this._onDiffValueChange -= diffListener;
			
			// Once its lists are emptied, the owner key is removed, so a later AddListener for
			// that owner starts a fresh list.
			this._diffMapping.Remove( target );
		}
	}
}
