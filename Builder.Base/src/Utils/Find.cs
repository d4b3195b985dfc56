/*
 * Lookups over the db model that return the first pin, wire or name whose number, name, bus name
 * or signal name equals the given string, or null when nothing matches; all but findNameInList
 * also return null for a null container. Views and instances keep pins in lPin, pins keep member
 * pins in their own lPin, views keep child views in lView and wires in lWire, and wires keep
 * member wires in lWire. Lists are walked in index order, often checking a top-level item and then
 * its members before the next one. The recursive searches finish a view's own pins before
 * descending depth-first into child views. Comparisons are exact, case-sensitive string equality.
 */
using System;
using System.Windows.Forms;

using Builder.Base.db;

namespace Builder.Base.Utils
{
    public class Find
    {
        /// <summary>
        /// Matches a top-level pin if any comma-separated piece of its pinNumber equals name, so a
        /// pin numbered "1,5,9" is found by "5". Member pins must match their whole pinNumber,
        /// which is not split. Only when no pin of this view matches is each child view searched
        /// recursively in order, and the first hit wins.
        /// </summary>
        public static dbPin findPinOnViewByNumber(dbView pView, String name)
        {
            if (pView == null)
                return null;

            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                // The pieces are not trimmed, so "1, 5" yields " 5", which does not equal "5".
                String[] n = pin.pinNumber.Split(new Char[] { ',' });
                for (int i = 0; i < n.Length; i++)
                {
                    if (n[i] == name)
                    {
                        return (pin);
                    }
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinNumber == name)
                    {
                        return (memberPin);
                    }
                }
            }
            for (int j = 0; j < pView.lView.Count; j++)
            {
                dbView v = (dbView)pView.lView[j];
                dbPin pin = findPinOnViewByNumber(v, name);
                if (pin != null)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Unlike the number search, only this view is examined and child views are not visited. A
        /// top-level pinName match is returned before that pin's members are checked.
        /// </summary>
        public static dbPin findPinOnViewByName(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.pinName == name)
                {
                    return (pin);
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinName == name)
                    {
                        return (memberPin);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Skips top-level pin names entirely and returns the first member pin, taken across all
        /// top-level pins in order, whose pinName equals name.
        /// </summary>
        public static dbPin findBusMemberOnViewByName(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinName == name)
                    {
                        return (memberPin);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Compares busName on top-level pins of any pinType. findBusPinByNameOnView does the same
        /// but accepts only pins whose pinType is 4.
        /// </summary>
        public static dbPin findBusPinOnViewByName(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.busName == name)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Instance counterpart of the view number search, but pinNumber is compared whole, without
        /// comma splitting, and there are no child views to descend into.
        /// </summary>
        public static dbPin findPinByNumberOnInst(dbInst pInst, String name)
        {
            if (pInst == null)
                return null;
            for (int j = 0; j < pInst.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pInst.lPin[j];
                if (pin.pinNumber == name)
                {
                    return (pin);
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinNumber == name)
                    {
                        return (memberPin);
                    }
                }
            }
            return (null);
        }
        public static dbPin findPinByNameOnInst(dbInst pInst, String name)
        {
            if (pInst == null)
                return null;
            for (int j = 0; j < pInst.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pInst.lPin[j];
                if (pin.pinName == name)
                {
                    return (pin);
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinName == name)
                    {
                        return (memberPin);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Only pins with pinType 4 are considered, so a pin of another type with a matching
        /// busName is passed over.
        /// </summary>
        public static dbPin findBusPinByNameOnInst(dbInst pInst, String name)
        {
            if (pInst == null)
                return null;
            for (int j = 0; j < pInst.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pInst.lPin[j];
                if (pin.pinType == 4)
                {
                    if (pin.busName == name)
                    {
                        return (pin);
                    }
                }
            }
            return (null);
        }
        public static dbPin findBusPinByNameOnView(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.pinType == 4)
                {
                    if (pin.busName == name)
                    {
                        return (pin);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Searches only the direct members of one pin, not members of members.
        /// </summary>
        public static dbPin findMemberPinByName(dbPin pPin, String name)
        {
            if (pPin == null)
                return null;
            for (int i = 0; i < pPin.lPin.Count; i++)
            {
                dbPin memberPin = (dbPin)pPin.lPin[i];
                if (memberPin.pinName == name)
                {
                    return (memberPin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Returns the first member pin named name across the instance's pins; top-level pin names
        /// are never compared.
        /// </summary>
        public static dbPin findMemberPinByNameOnInst(dbInst pInst, String name)
        {
            if (pInst == null)
                return null;
            for (int j = 0; j < pInst.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pInst.lPin[j];
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinName == name)
                    {
                        return (memberPin);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Same walk as findPinOnViewByNumber but keyed on signalName: this view's pins and their
        /// members first, then child views depth-first.
        /// </summary>
        public static dbPin findPortByWireOnView(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.signalName == name)
                {
                    return (pin);
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.signalName == name)
                    {
                        return (memberPin);
                    }
                }
            }
            for (int k = 0; k < pView.lView.Count; k++)
            {
                dbView nextView = (dbView)pView.lView[k];
                dbPin pin = findPortByWireOnView(nextView, name);
                if (pin != null)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Only wires whose wireType is 4 are compared by busName, and member wires are not
        /// searched.
        /// </summary>
        public static dbWire findBusWireOnView(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lWire.Count; j++)
            {
                dbWire wire = (dbWire)pView.lWire[j];
                if (wire.wireType == 4)
                {
                    if (wire.busName == name)
                    {
                        return (wire);
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Compares wire.name on each top-level wire, then on its member wires, before moving to
        /// the next wire. Child views are not visited.
        /// </summary>
        public static dbWire findWireOnView(dbView pView, String name)
        {
            if (pView == null)
                return null;
            for (int j = 0; j < pView.lWire.Count; j++)
            {
                dbWire wire = (dbWire)pView.lWire[j];
                if (wire.name == name)
                {
                    return (wire);
                }
                for (int i = 0; i < wire.lWire.Count; i++)
                {
                    dbWire memberWire = (dbWire)wire.lWire[i];
                    if (memberWire.name == name)
                    {
                        return (memberWire);
                    }
                }
            }
            return (null);
        }

        /// <summary>
        /// Like findPinOnViewByNumber, but pinNumber must equal name as a whole on both top-level
        /// and member pins, so "1,5" is found only by "1,5".
        /// </summary>
        public static dbPin findPinOnSymbol(dbView pView, String name)
        {
            if (pView == null)
                return null;

            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.pinNumber == name)
                {
                    return (pin);
                }
                for (int i = 0; i < pin.lPin.Count; i++)
                {
                    dbPin memberPin = (dbPin)pin.lPin[i];
                    if (memberPin.pinNumber == name)
                    {
                        return (memberPin);
                    }
                }
            }
            for (int j = 0; j < pView.lView.Count; j++)
            {
                dbView v = (dbView)pView.lView[j];
                dbPin pin = findPinOnSymbol(v, name);
                if (pin != null)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Only top-level pins are compared, not member pins. Child views are searched recursively
        /// after this view's pins.
        /// </summary>
        public static dbPin findPinOnSymbolBySignal(dbView pView, String name)
        {
            if (pView == null)
                return null;

            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                // Pins with an empty signalName are skipped, so such a pin is never returned.
                if (pin.signalName != "")
                {
                    if (pin.signalName == name)
                    {
                        return (pin);
                    }
                }
            }
            for (int i = 0; i < pView.lView.Count; i++)
            {
                dbView v = (dbView)pView.lView[i];
                dbPin pin = findPinOnSymbolBySignal(v, name);
                if (pin != null)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// Top-level pins of this view only: no member pins and no child views.
        /// </summary>
        public static dbPin findPinOnSymbolByName(dbView pView, String name)
        {
            if (pView == null)
                return null;

            for (int j = 0; j < pView.lPin.Count; j++)
            {
                dbPin pin = (dbPin)pView.lPin[j];
                if (pin.pinName == name)
                {
                    return (pin);
                }
            }
            return (null);
        }
        /// <summary>
        /// pList is dereferenced without a null check, so the caller must pass a list. Returns the
        /// first dbName with an equal name.
        /// </summary>
        public static dbName findNameInList(dbList pList, String name)
        {
            for (int j = 0; j < pList.lName.Count; j++)
            {
                dbName n = (dbName)pList.lName[j];
                if (n.name == name)
                {
                    return (n);
                }
            }
            return (null);
        }
    }
}
