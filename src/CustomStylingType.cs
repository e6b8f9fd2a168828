/*
 * Chooses plain CSS or SCSS for custom styling. CSS is 0 and so is the default value.
 */
using Silver.Models.Actions;

namespace Silver.Models;

public enum CustomStylingType
{
    CSS,
    SCSS
}
