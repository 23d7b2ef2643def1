using System;

namespace daldaDex.Annotations
{
  /// <summary>
  /// Marker attribute with no members; it carries meaning only for tools that read it.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public sealed class AspMvcSupressViewErrorAttribute : Attribute {}

  // ASP MVC Razor: this parameter is template
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : Attribute {}

  // ASP MVC Razor: this parameter is template
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : Attribute {}

  // ASP MVC Razor: this parameter is template
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : Attribute {}

  // ASP MVC Razor: this parameter is view
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcViewAttribute : PathReferenceAttribute {}

  // ASP MVC: this parameter is action name (formatted as controller/action)
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
  public sealed class AspMvcActionSelectorAttribute : Attribute {}

  // HTML tag
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
  public sealed class HtmlElementAttributesAttribute : Attribute
  {
    /// <summary>
    /// The parameterless form leaves Name null, so readers of Name must allow for that case.
    /// </summary>
    public HtmlElementAttributesAttribute() {}

    /// <summary>
    /// Name is stored as given; the shown code does no null check despite the NotNull mark.
    /// </summary>
    public HtmlElementAttributesAttribute([NotNull] string name)
    {
      Name = name;
    }

    [NotNull] public string Name { get; private set; }
  }

  // HTML attribute
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
  public sealed class HtmlAttributeValueAttribute : Attribute
  {
    /// <summary>
    /// This attribute has no parameterless constructor, so every use must supply a name.
    /// </summary>
    public HtmlAttributeValueAttribute([NotNull] string name)
    {
      Name = name;
    }

    [NotNull] public string Name { get; private set; }
  }

  // Razor section
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class RazorSectionAttribute : Attribute {}
}
