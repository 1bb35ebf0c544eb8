/*
 * Control for a pathway group whose look comes from a style in the library's generic theme
 * dictionary, chosen by the group's Style value. The dictionary is loaded lazily on first access,
 * which the constructor triggers. Label visibility, colour and content are exposed as dependency
 * properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Pathways.Elements;

namespace Pathways.UI.Controls
{
    public class GroupControl : Control, IPathwayControl
    {
        private const string ResourceDictionaryUri = "/Pathways.UI;component/Themes/generic.xaml";
        private ResourceDictionary _styles;

        private ResourceDictionary Styles
        {
            // Loaded on first read and then reused; each control instance loads its own copy.
            get { return _styles ?? (_styles = CreateResourceDictionary()); }
        }

        private static ResourceDictionary CreateResourceDictionary()
        {
            return new ResourceDictionary
            {
                Source = new Uri(ResourceDictionaryUri, UriKind.RelativeOrAbsolute)
            };
        }

        public IPathwayElement Element { get { return Group; } }
        public Group Group { get; private set; }

        public static readonly DependencyProperty LabelVisibilityProperty =
            DependencyProperty.Register("LabelVisibility", typeof(Visibility), typeof(GroupControl),
            new FrameworkPropertyMetadata(Visibility.Hidden));

        public Visibility LabelVisibility
        {
            get { return (Visibility)GetValue(LabelVisibilityProperty); }
            set { SetValue(LabelVisibilityProperty, value); }
        }

        public static readonly DependencyProperty LabelColorProperty =
            DependencyProperty.Register("LabelColor", typeof(Brush), typeof(GroupControl),
            new PropertyMetadata(null));

        public Brush LabelColor
        {
            get { return (Brush)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }

        public static readonly DependencyProperty LabelContentProperty =
            DependencyProperty.Register("LabelContent", typeof(object), typeof(GroupControl),
            new PropertyMetadata(null));

        public object LabelContent
        {
            get { return (object)GetValue(LabelContentProperty); }
            set { SetValue(LabelContentProperty, value); }
        }

        static GroupControl()
        {
            // Pointing the default style key at this type lets a theme style for GroupControl
            // apply; the Style set in the constructor takes precedence over it.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupControl),
                new FrameworkPropertyMetadata(typeof(GroupControl)));
        }

        public GroupControl(Group group)
        {
            Group = group;
            // The key is GroupStyle followed by the text of group.Style; a key missing from the
            // dictionary gives null, leaving no explicit style.
            Style = (Style)Styles[$"GroupStyle{group.Style}"];
        }
    }
}
