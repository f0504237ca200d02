/*
 * Polls an IStoryPropertyChanged target every frame and calls its RaisePropertyChanged for each
 * property marked with NotifyChangeAttribute whose value differs from the last recorded one.
 * Initialize finds the marked properties through TypeDescriptor, records their current values and
 * subscribes to the target's PropertyChanged event. Recorded values are refreshed only in
 * TargetPropertyChangedHandler, so a change stays reported until the target raises PropertyChanged
 * for that name. Collection-typed properties are tracked by element count. The component destroys
 * itself once it has no target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UnityEngine;

namespace PrilaTia.Story
{
	public class NotifyPropertyObserver : MonoBehaviour
	{
		public bool IsValid { get { return observerTarget != null; } }

		public void Initialize(IStoryPropertyChanged target)
		{
			// Unsubscribes from any previous target and empties all tables, so calling Initialize
			// again does not double-subscribe or keep stale properties.
			Clear();
			observerTarget = target;
			// A null target leaves the observer invalid, and its next Update destroys it.
			if (observerTarget == null)
			{
				return;
			}

			Type targetType = observerTarget.GetType();
			TypeConverter converter = TypeDescriptor.GetConverter(targetType);
			PropertyDescriptorCollection propertyDescriptorCollection = null;
			// The type converter's property list is used when it supports one; otherwise the plain
			// TypeDescriptor list is used.
			if (converter == null || !converter.GetPropertiesSupported())
			{
				propertyDescriptorCollection = TypeDescriptor.GetProperties(targetType);
			}
			else
			{
				propertyDescriptorCollection = converter.GetProperties(targetType);
			}

			foreach (PropertyDescriptor prop in propertyDescriptorCollection)
			{
				if (prop.Attributes[typeof(NotifyChangeAttribute)] != null)
				{
					// Each marked property's starting value is recorded here, so the first Update
					// reports only later changes.
					observedProperties[prop.Name] = prop;
					propertyValueRecords[prop.Name] = GetValue(prop);
				}
			}

			// Name list cached for index-based iteration in Update.
			allPropNames = observedProperties.Keys.ToList();

			observerTarget.PropertyChanged += TargetPropertyChangedHandler;
		}

		private void Clear()
		{
			if (observerTarget != null)
			{
				observerTarget.PropertyChanged -= TargetPropertyChangedHandler;
			}
			observedProperties.Clear();
			propertyValueRecords.Clear();
			allPropNames.Clear();
		}

		private void Update()
		{
			// With no target there is nothing to poll, so this component removes itself.
			if (!IsValid)
			{
				Destroy(this);
				return;
			}

			for (int i = 0; i < allPropNames.Count; i++)
			{
				string name = allPropNames[i];
				PropertyDescriptor prop = observedProperties[name];
				object newValue = GetValue(prop);
				object oldValue = propertyValueRecords[name];
				// The attribute is read again each frame, so a marker with a custom comparer
				// decides equality itself.
				NotifyChangeAttribute attr = prop.Attributes[typeof(NotifyChangeAttribute)] as NotifyChangeAttribute;

				bool isEqual = false;
				if (attr.UseCustomCompareor)
				{
					// For a rotation marker, (0, 90, 0) against (0, 90.00001, 0) counts as
					// unchanged.
					isEqual = attr.CheckIsEqual(newValue, oldValue);
				}
				else if (newValue == null && oldValue == null)
				{
					isEqual = true;
				}
				else if (newValue == null)
				{
					isEqual = false;
				}
				else
				{
					isEqual = newValue.Equals(oldValue);
				}

				if (!isEqual)
				{
					// The recorded value is not updated here; it is refreshed when the target
					// raises PropertyChanged for this name.
					observerTarget.RaisePropertyChanged(name);
				}
			}
		}

		private void TargetPropertyChangedHandler(object sender, FPropertyChangedEventArgs args)
		{
			// Notifications for properties that are not observed are ignored.
			if (allPropNames.Contains(args.PropertyName))
			{
				object newValue = GetValue(observedProperties[args.PropertyName]);
				propertyValueRecords[args.PropertyName] = newValue;
			}
		}

		/// <summary>
		/// 获取值，主要针对集合做处理
		/// </summary>
		/// <param name="propDesc"></param>
		/// <returns></returns>
		private object GetValue(PropertyDescriptor propDesc)
		{
			// Collections are compared by count: growing from 2 to 3 items counts as a change, but
			// replacing an item in place does not.
			if (propDesc.PropertyType.GetInterfaces().Contains(typeof(System.Collections.ICollection)))
			{
				System.Collections.ICollection coll = propDesc.GetValue(observerTarget) as System.Collections.ICollection;
				if (coll == null)
				{
					// A null collection is recorded as -1, so it stays distinct from an empty
					// collection, which is recorded as 0.
					return -1;
				}
				return coll.Count;
			}

			return propDesc.GetValue(observerTarget);
		}

		/// <summary>
		/// Field values are read from this object through the property descriptors; a null target
		/// marks the observer invalid.
		/// </summary>
		private IStoryPropertyChanged observerTarget;
		private Dictionary<string, PropertyDescriptor> observedProperties = new Dictionary<string, PropertyDescriptor>();
		private Dictionary<string, object> propertyValueRecords = new Dictionary<string, object>();
		private List<string> allPropNames = new List<string>();
	}
}
