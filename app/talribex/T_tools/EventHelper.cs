/*
 * Strips subscribers from an object's events using reflection. It finds each event's same-named
 * backing field, reads the subscribed delegates from it, and unsubscribes each one through the
 * event's remove accessor. Instance fields hold the delegate directly. Static fields are used as
 * keys into an EventHandlerList, which is obtained by invoking a method on the object. The field
 * list for each runtime type is computed once and reused on later calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using BelnoVio;

namespace talribex.T_tools
{
    public static class EventHelper
    {
        /// <summary>
        /// Per-type cache filled by GetEventFields. Entries are never removed, so later calls for
        /// the same type skip the reflection scan.
        /// </summary>
        static Dictionary<Type, List<FieldInfo>> eventFieldsCache = new();
        /// <summary>
        /// IgnoreCase makes the GetField and GetEvent name lookups case-insensitive.
        /// </summary>
        static BindingFlags AllMembers => BindingFlags.Instance | 
            BindingFlags.Static | BindingFlags.Public | 
            BindingFlags.NonPublic | BindingFlags.IgnoreCase;
        

        static void CollectEventFields(Type type, ICollection<FieldInfo> fields)
        {
            foreach(var eventInfo in type.GetEvents(AllMembers))
            {                
                // The field is looked up on the declaring type. An event whose declaring type has
                // no same-named field yields null and is skipped.
                var field = eventInfo.DeclaringType.GetField(eventInfo.Name, AllMembers); 

                if (field != null)
                {
                    fields.Add(field);
                                        
                }
            }
        }

        static EventHandlerList GetEventHandlerList(Type type, object instance)
        {
            // Invokes the parameterless method named by IconSite.FreeDatabase(3043) on the
            // instance and casts the result to EventHandlerList.
            return (EventHandlerList)type.GetMethod(IconSite.FreeDatabase(3043), AllMembers).Invoke(instance, new object[0]);
        }

        static IEnumerable<FieldInfo> GetEventFields(Type type)
        {
            if (EventHelper.eventFieldsCache.ContainsKey(type))
            {
                return EventHelper.eventFieldsCache[type];
            }

            List<FieldInfo> e = new List<FieldInfo>();
            CollectEventFields(type, e);
            EventHelper.eventFieldsCache.Add(type, e);
            return e;

        }

        public static void RemoveAllEventHandlers(Object obj)
        {
            // An empty name switches off the name filter in RemoveEventHandler, so every cached
            // field is processed.
            RemoveEventHandler(obj, "");
        }

        public static void RemoveEventHandler(Object obj, String EventName)
        {
            if (obj == null)
                return;

            var type = obj.GetType();
            var fields = GetEventFields(type);

            EventHandlerList Eventhandler = null;

            foreach(FieldInfo field in fields)
            {
                if (EventName != "")
                {
                    // The comparison is ordinal and case-insensitive, so "click" matches a field
                    // named "Click".
                    if (System.String.Compare(EventName, field.Name, System.StringComparison.OrdinalIgnoreCase) != 0)
                        continue; //Not the event the user wanted.
                }

                if (field.IsStatic)
                {
                    // The list is fetched lazily, at most once per call, and shared by every
                    // static field processed in the loop.
                    if (Eventhandler == null)
                        Eventhandler = GetEventHandlerList(type, obj);

                    //Verify if we have some handlers.
                    var key = field.GetValue(obj);
                    // The static field's value serves as the lookup key. When no handler is stored
                    // under it, the indexer gives null and nothing is removed.
                    var handler = Eventhandler[key];
                    if (handler != null)
                    {
                        var delegates = handler.GetInvocationList(); //Get All the delegates.

                        if (delegates != null)
                        {
                            // The event is found by the field's name, so this relies on the field
                            // and the event sharing that name.
                            var eventInfo = type.GetEvent(field.Name, AllMembers);
                            foreach (var item in delegates)
                            {
                                if (eventInfo != null)
                                    eventInfo.RemoveEventHandler(obj, item);
                            }
                        }
                    }
                }
                else
                {
                    var eventInfo = type.GetEvent(field.Name, AllMembers);
                    if (eventInfo != null)
                    {
                        // For a field-like event the backing field holds the combined delegate.
                        // Null means there are no subscribers.
                        var value = field.GetValue(obj) as Delegate;

                        if (value != null)
                        {
                            // GetInvocationList returns a new array, so removing handlers while
                            // iterating over it does not disturb the loop.
                            foreach (Delegate item in value.GetInvocationList()) //Get All the delegates.
                                eventInfo.RemoveEventHandler(obj, item);
                        }
                    }
                }
            }
        }
    }
}
