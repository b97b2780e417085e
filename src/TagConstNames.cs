/*
 * Holds tag names as static readonly strings, each equal to its own field name.
 */
using UnityEngine;
public static class TagConstNames
{
    public static readonly string TagCargaMesaHal = "TagCargaMesaHal";

    public static readonly string TagPortaSalaPilares = "TagPortaSalaPilares";
    public static readonly string TagPortaSaida = "TagPortaSaida";
}
