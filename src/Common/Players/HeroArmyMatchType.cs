/*
 * Hero and army match kinds 0 to 3. All is 3, which equals Sep plus Attribute.
 */
using System;

namespace Common.Players
{
    public enum HeroArmyMatchType
    {
        None        = 0,
        Sep         = 1,
        Attribute   = 2,
        All         = 3 
    }
}
