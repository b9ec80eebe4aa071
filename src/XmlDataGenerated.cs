/*
 * Defines the object shape XmlSerializer fills from the exported file. An ActionMaps root holds
 * actionmap elements, each of those holds action elements, and each action holds rebind elements.
 * The name and input values are read from XML attributes.
 */
using System.Xml.Serialization;

namespace HotusVisualize
{
/// <summary>
/// Stands for one actionmap element; its name attribute is only printed during import and does not
/// affect which records are set.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ActionMapsActionmap {
    
    private ActionMapsActionmapAction[] actionField;
    
    private string nameField;
    
    /// <summary>
    /// Each repeated action child element becomes one array entry, in document order, with no
    /// wrapping element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("action")]
    public ActionMapsActionmapAction[] action {
        get {
            return this.actionField;
        }
        set {
            this.actionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <summary>
/// Stands for one action element; its name attribute is the value stored on matched records and the
/// key looked up in FriendlyNames.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ActionMapsActionmapAction {
    
    private ActionMapsActionmapActionRebind[] rebindField;
    
    private string nameField;
    
    /// <summary>
    /// Several rebind elements under one action give that same action name to several inputs.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("rebind")]
    public ActionMapsActionmapActionRebind[] rebind {
        get {
            return this.rebindField;
        }
        set {
            this.rebindField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <summary>
/// Serializer shape for the file's root. Repeated "actionmap" child elements fill the array; the
/// root's other elements and attributes are skipped.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ActionMaps {
    
    /// <summary>
    /// XmlRoot sets no ElementName, so the root element must be named after the class, ActionMaps,
    /// matched case-sensitively.
    /// </summary>
    private ActionMapsActionmap[] actionmapField;
    
    [System.Xml.Serialization.XmlElementAttribute("actionmap")]
    public ActionMapsActionmap[] actionmap {
        get {
            return this.actionmapField;
        }
        set {
            this.actionmapField = value;
        }
    }
}

/// <summary>
/// One input bound to an action. The input attribute is the device prefix and control, e.g.
/// "js1_y", matched against MapRecord.Binding.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ActionMapsActionmapActionRebind {
    
    private string inputField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string input {
        get {
            return this.inputField;
        }
        set {
            this.inputField = value;
        }
    }
}
}
