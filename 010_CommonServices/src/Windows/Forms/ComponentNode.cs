/*
 * Wraps one data object from a bound list as a tree node and builds its label and child list
 * nodes. PrepareText chooses the property whose value becomes the node text: the schema's
 * DisplayProperty when one is named, otherwise the first property found. PopulateData adds a
 * ContainerNode for each list-bindable IBindingList property that has a matching child entry in
 * the schema. Release hands off to those containers so they stop listening to their lists.
 * m_TopologySchema is read by both PrepareText and PopulateData, so set it before calling either.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonServices.Windows.Forms
{
	public class ComponentNode : TreeNode
	{
		// This is a pointer to a data component 
		internal object m_Component = null;
		internal TreeViewTopologyNode m_TopologySchema = null;
		public ComponentNode(object component)
		{
			m_Component = component;
		}
		public object Component
		{
			get { return m_Component; }
		}
        /// <summary>
        /// Reads the list from the parent container's state, so the node must already sit under a
        /// ContainerNode.
        /// </summary>
        internal void PrepareText()
        {
            PrepareText((IList)((ContainerNode)Parent).State.BindList);
        }
		internal void PrepareText(IList list)
		{
			PropertyDescriptorCollection componentProperties = null;
			PropertyDescriptor defaultProperty = null;
			// Property sources in order of preference: the object's own descriptor, then the
			// list's ITypedList item properties, then the bindable properties TypeDescriptor
			// reports.
			if (m_Component is ICustomTypeDescriptor)
			{
				componentProperties = ((ICustomTypeDescriptor)m_Component).GetProperties();
				defaultProperty = ((ICustomTypeDescriptor)m_Component).GetDefaultProperty();
			}
            else if (list is ITypedList)
            {
                componentProperties = ((ITypedList) list).GetItemProperties(null);
            }
            else
            {
                componentProperties = TypeDescriptor.GetProperties(m_Component, new Attribute[] { new BindableAttribute(true) });
            }
			// DisplayProperty is an empty string by default, not null, so an empty name is
			// treated as no display field set.
			if (m_TopologySchema != null &&
				!string.IsNullOrEmpty(m_TopologySchema.DisplayProperty))
			{
				// Exact name match; with no match, defaultProperty keeps the descriptor's default
				// or stays null, and the type name is shown.
				foreach (PropertyDescriptor property in componentProperties)
				{
					if (property.Name == m_TopologySchema.DisplayProperty)
					{
						defaultProperty = property;
						break;
					}
				}
			}
			else
			{
                // Without a display property the first property wins and replaces any default the
                // descriptor gave.
                if (componentProperties != null && componentProperties.Count > 0)
                    defaultProperty = componentProperties[0];
			}

            // With no property found the type name is shown; a property value of null is shown
            // as empty text.
            string newText = m_Component.GetType().Name;
            if (defaultProperty != null)
                newText = Convert.ToString(defaultProperty.GetValue(m_Component));
            Text = newText;
		}
		internal void PopulateData()
		{
			PropertyDescriptorCollection componentProperties = null;
			Attribute[] attributes = new Attribute[] { new ListBindableAttribute(true) };
			if (m_Component is ICustomTypeDescriptor)
			{
				componentProperties = ((ICustomTypeDescriptor)m_Component).GetProperties(attributes);
			}
			else
			{
				componentProperties = TypeDescriptor.GetProperties(m_Component, attributes);
			}
			if (m_TopologySchema != null)
			{
				foreach (PropertyDescriptor property in componentProperties)
				{
					// Properties with no same-named entry in ChildLists get no node.
					TreeViewTopologyNode topLogySchema = null;

					foreach (TreeViewTopologyNode node in m_TopologySchema.ChildLists)
					{
						if (node.Name == property.Name)
						{
							topLogySchema = node;
							break;
						}
					}
					
					if (topLogySchema != null)
					{
						// Accepts both types that implement IBindingList and properties declared
						// as the interface itself.
						if (property.PropertyType.GetInterface("System.ComponentModel.IBindingList") != null || 
                            property.PropertyType.FullName == "System.ComponentModel.IBindingList")
						{
						    ContainerState state1 = null;
						    if (Parent is ContainerNode)
							    state1 = ((ContainerNode)Parent).State;
						    // The list is passed as null, so the container's BindList stays empty
						    // until ContainerNode.PopulateData reads it on expand.
						    ContainerState parentState = new ContainerState(m_Component, property, state1, null);						
						    ContainerNode cNode = new ContainerNode(parentState);
						    cNode.m_ChildTopology = topLogySchema;

							cNode.PrepareText();
                            ((CurrencyTreeView)TreeView).SetImage(cNode);
							Nodes.Add(cNode);
						}
					}
				}
			}
		}
		/// <summary>
		/// The cast in the loop holds because PopulateData adds only ContainerNode children.
		/// </summary>
		internal void Release()
		{
			foreach(ContainerNode ndChild in Nodes)
			{
				ndChild.Release();
			}
		}
	}
}
