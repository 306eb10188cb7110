/*
 * Turns monetary amounts given as digit strings into Russian words, or into short ruble-and-kopeck
 * text. GetRub and GetKop split the input at its first comma or point into ruble digits and
 * exactly two kopeck digits. The public methods then walk the ruble digits from the left, using
 * the word helpers for each place and the plural helpers for the unit words. Every word helper
 * ends its word with a space, so results are built by plain concatenation.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
 public class ClassSumma
 {

  /// <summary>
  /// Returns the digits before the separator with leading zeros removed, keeping at least one:
  /// "0012,50" gives "12", ",5" gives "0". An empty Summa leaves snew empty, and the Substring in
  /// the loop throws.
  /// </summary>
  private static string GetRub(string Summa)
  {
   string snew = "";
   Summa = Summa.Replace(',', '.');
   int p = Summa.IndexOf('.');
   if (p == -1)
   {
    snew = Summa;
   }
   else
    if (p == 0)
    {
     snew = "0";
    }
    else
     if (p == Summa.Length - 1)
     {
      snew = Summa.Substring(0, p);
     }
     else
     {
      snew = Summa.Substring(0, p);
     }
   while ((snew.Substring(0, 1) == "0") && (snew.Length > 1)) snew = snew.Substring(1);
   return snew;
  }

  /// <summary>
  /// Returns exactly two kopeck digits, truncating rather than rounding: "12.5" gives "50",
  /// "12.567" gives "56", and "12" or "12." give "00".
  /// </summary>
  private static string GetKop(string Summa)
  {
   string snew = "";
   Summa = Summa.Replace(',', '.');
   int p = Summa.IndexOf('.');
   if (p == -1)
   {
    snew = "00";
   }
   else
    if (p == Summa.Length - 1)
    {
     snew = "00";
    }
    else
    {
     snew = Summa.Substring(p + 1);
    }
   if (snew.Length > 2)
   {
    snew = snew.Substring(0, 2);
   }
   else
    if (snew.Length < 2)
    {
     snew = snew + "0";
    }
   return snew;
  }

  /// <summary>
  /// Spells the first digit as a count of thousands in the feminine forms (одна, две); "0" gives an
  /// empty string.
  /// </summary>
  private static string Get1000(string r)
  {
   string snew = "";
   string s = r.Substring(0, 1);
   if (s == "1")
   {
    snew = "одна ";
   }
   if (s == "2")
   {
    snew = "две ";
   }
   if (s == "3")
   {
    snew = "три ";
   }
   if (s == "4")
   {
    snew = "четыре ";
   }
   if (s == "5")
   {
    snew = "пять ";
   }
   if (s == "6")
   {
    snew = "шесть ";
   }
   if (s == "7")
   {
    snew = "семь ";
   }
   if (s == "8")
   {
    snew = "восемь ";
   }
   if (s == "9")
   {
    snew = "девять ";
   }
   return snew;
  }
  /// <summary>
  /// The last five characters hold the thousands part, and one padding zero lets a four-digit
  /// string be read the same way. A 1 in the ten-thousands place means 10–19 thousand and gives
  /// тысяч; otherwise the thousands digit decides, so "21000" gives тысяча, "3000" тысячи, "15000"
  /// тысяч.
  /// </summary>
  private static string Get1000Str(string r)
  {
   string snew = "";
   if (r.Length < 5)
   {
    r = "0" + r;
   }
   if (r.Substring(r.Length - 5, 1) == "1")
   {
    snew = "тысяч ";
   }
   else
   {
    string s = r.Substring(r.Length - 4, 1);
    if (s == "1")
    {
     snew = "тысяча ";
    }
    else
     if ((s == "2") || (s == "3") || (s == "4"))
     {
      snew = "тысячи ";
     }
     else
     {
      snew = "тысяч ";
     }
   }
   return snew;
  }

  /// <summary>
  /// Same rule applied to the last two digits of the millions part: "21" gives миллион, "3" is
  /// padded to "03" and gives миллиона, "12" gives миллионов.
  /// </summary>
  private static string GetMlnStr(string r)
  {
   string snew = "";
   if (r.Length < 2)
   {
    r = "0" + r;
   }
   if (r.Substring(r.Length - 2, 1) == "1")
   {
    snew = "миллионов ";
   }
   else
   {
    string s = r.Substring(r.Length - 1, 1);
    if (s == "1")
    {
     snew = "миллион ";
    }
    else
     if ((s == "2") || (s == "3") || (s == "4"))
     {
      snew = "миллиона ";
     }
     else
     {
      snew = "миллионов ";
     }
   }
   return snew;
  }

  private static string Get100(string r)
  {
   string snew = "";
   string s = r.Substring(0, 1);
   if (s == "1")
   {
    snew = "сто ";
   }
   if (s == "2")
   {
    snew = "двести ";
   }
   if (s == "3")
   {
    snew = "триста ";
   }
   if (s == "4")
   {
    snew = "четыреста ";
   }
   if (s == "5")
   {
    snew = "пятьсот ";
   }
   if (s == "6")
   {
    snew = "шестьсот ";
   }
   if (s == "7")
   {
    snew = "семьсот ";
   }
   if (s == "8")
   {
    snew = "восемьсот ";
   }
   if (s == "9")
   {
    snew = "девятьсот ";
   }
   return snew;
  }
  /// <summary>
  /// Only tens digits 2–9 give a word; for 0 and 1 it returns empty, because the teens go through
  /// Get11.
  /// </summary>
  private static string Get10(string r)
  {
   string snew = "";
   string s = r.Substring(0, 1);
   if (s == "2")
   {
    snew = "двадцать ";
   }
   if (s == "3")
   {
    snew = "тридцать ";
   }
   if (s == "4")
   {
    snew = "сорок ";
   }
   if (s == "5")
   {
    snew = "пятьдесят ";
   }
   if (s == "6")
   {
    snew = "шестьдесят ";
   }
   if (s == "7")
   {
    snew = "семьдесят ";
   }
   if (s == "8")
   {
    snew = "восемьдесят ";
   }
   if (s == "9")
   {
    snew = "девяносто ";
   }
   return snew;
  }

  private static string Get11(string r)
  {
   string snew = "";
   string s = r.Substring(1, 1);
   if (s == "0")
   {
    snew = "десять ";
   }
   if (s == "1")
   {
    snew = "одиннадцать ";
   }
   if (s == "2")
   {
    snew = "двенадцать ";
   }
   if (s == "3")
   {
    snew = "тринадцать ";
   }
   if (s == "4")
   {
    snew = "четырнадцать ";
   }
   if (s == "5")
   {
    snew = "пятнадцать ";
   }
   if (s == "6")
   {
    snew = "шестнадцать ";
   }
   if (s == "7")
   {
    snew = "семнадцать ";
   }
   if (s == "8")
   {
    snew = "восемнадцать ";
   }
   if (s == "9")
   {
    snew = "девятнадцать ";
   }
   return snew;
  }

  /// <summary>
  /// Uses masculine forms (один, два), which suit rubles; thousands go through Get1000 instead.
  /// </summary>
  private static string Get1(string r)
  {
   string snew = "";
   string s = r.Substring(0, 1);
   if (s == "1")
   {
    snew = "один ";
   }
   if (s == "2")
   {
    snew = "два ";
   }
   if (s == "3")
   {
    snew = "три ";
   }
   if (s == "4")
   {
    snew = "четыре ";
   }
   if (s == "5")
   {
    snew = "пять ";
   }
   if (s == "6")
   {
    snew = "шесть ";
   }
   if (s == "7")
   {
    snew = "семь ";
   }
   if (s == "8")
   {
    snew = "восемь ";
   }
   if (s == "9")
   {
    snew = "девять ";
   }
   return snew;
  }

  /// <summary>
  /// A 1 in the tens place always gives рублей, so "21" gives рубль but "111" gives рублей.
  /// </summary>
  private static string GetRubStr(string rub)
  {
   string snew = "";
   if (rub.Length < 2)
   {
    rub = "0" + rub;
   }
   if (rub.Substring(rub.Length - 2, 1) == "1")
   {
    snew = "рублей";
   }
   else
   {
    string s = rub.Substring(rub.Length - 1, 1);
    if (s == "1")
    {
     snew = "рубль";
    }
    else
     if ((s == "2") || (s == "3") || (s == "4"))
     {
      snew = "рубля";
     }
     else
     {
      snew = "рублей";
     }
   }
   return snew;
  }

  /// <summary>
  /// Reads the two characters from GetKop: "11" gives копеек, "01" копейка, "03" копейки.
  /// </summary>
  private static string GetKopStr(string kop)
  {
   string snew = "";
   if (kop.Substring(0, 1) == "1")
   {
    snew = "копеек";
   }
   else
   {
    string s = kop.Substring(1, 1);
    if (s == "1")
    {
     snew = "копейка";
    }
    else
     if ((s == "2") || (s == "3") || (s == "4"))
     {
      snew = "копейки";
     }
     else
     {
      snew = "копеек";
     }
   }
   return snew;
  }

  #region Методы

  /// <summary>
  /// For example "21345" gives "Двадцать одна тысяча триста сорок пять ", with a trailing space; an
  /// empty result becomes "Ноль ".
  /// </summary>
  public static string GetCountString(string Count)
  {
   string snew = "";
   string count = Count;
   if (count.Length > 6)
   {
    // Digits above the last six are spelled by a recursive call and followed by the million word,
    // so "2000000" starts "Два миллиона ".
    snew += GetCountString(count.Substring(0, count.Length - 6)) + GetMlnStr(count.Substring(0, count.Length - 6));
    count = count.Substring(count.Length - 6);
    // Without this, "2000000" would run through the thousands block with all-zero digits and end
    // with a bare тысяч.
    if (count.Substring(0, 3) == "000") count = count.Substring(3);
   }
   while (count.Length > 6)
   {
    count = count.Remove(0, 1);
   }

   // Each block consumes the leading digit, or two for a teen, so the remaining length alone says
   // which place comes next; the blocks must stay in descending order.
   if (count.Length == 6)
   {
    snew += Get100(count);
    count = count.Remove(0, 1);
   }

   if (count.Length == 5)
   {
    // For 10–19 thousand both digits are spelled together and the thousand word is added here,
    // jumping straight to the hundreds.
    if (count.Substring(0, 1) == "1")
    {
     snew += Get11(count);
     snew += Get1000Str(count);
     count = count.Remove(0, 2);
    }
    else
    {
     snew += Get10(count);
     count = count.Remove(0, 1);
    }
   }
   if (count.Length == 4)
   {
    snew += Get1000(count);
    snew += Get1000Str(count);
    count = count.Remove(0, 1);
   }

   if (count.Length == 3)
   {
    snew += Get100(count);
    count = count.Remove(0, 1);
   }

   if (count.Length == 2)
   {
    if (count.Substring(0, 1) == "1")
    {
     snew += Get11(count);
     count = count.Remove(0, 2);
    }
    else
    {
     snew += Get10(count);
     count = count.Remove(0, 1);
    }
   }

   if (count.Length == 1)
   {
    snew += Get1(count);
    count = count.Remove(0, 1);
   }
   if ((snew == "")) snew = "ноль ";

   snew = snew.Substring(0, 1).ToUpper() + snew.Substring(1);

   return snew;
  }

  /// <summary>
  /// Rubles come from a truncating cast and kopecks from the fraction times 100, formatted to two
  /// digits with rounding; 12.5f gives "12 руб. 50 коп.".
  /// </summary>
  public static string GetShortString(float Summa)
  {
   string rub = ((int)Summa).ToString("0");
   string kop = (((Summa - (int)Summa) * 100.0f)).ToString("00");
   return rub + " руб. " + kop + " коп.";
  }

  public static string GetShortString(string Summa)
  {
   string rub = GetRub(Summa);
   string kop = GetKop(Summa);
   return rub + " руб. " + kop + " коп.";
  }

  /// <summary>
  /// Repeats GetCountString's digit walk for the rubles, then adds the ruble word, the kopeck
  /// digits and the kopeck word: "21,03" gives "Двадцать один рубль 03 копейки".
  /// </summary>
  public static string GetLongString(string Summa)
  {
   string snew = "";
   string kop = GetKop(Summa);
   string rub = GetRub(Summa);
   string srub = rub;
   if (srub.Length > 6)
   {
    snew += GetCountString(srub.Substring(0, srub.Length - 6)) + GetMlnStr(srub.Substring(0, srub.Length - 6));
    srub = srub.Substring(srub.Length - 6);
    if (srub.Substring(0, 3) == "000") srub = srub.Substring(3);
   }
   while (srub.Length > 6)
   {
    srub = srub.Remove(0, 1);
   }

   if (srub.Length == 6)
   {
    snew += Get100(srub);
    srub = srub.Remove(0, 1);
   }

   if (srub.Length == 5)
   {
    if (srub.Substring(0, 1) == "1")
    {
     snew += Get11(srub);
     snew += Get1000Str(srub);
     srub = srub.Remove(0, 2);
    }
    else
    {
     snew += Get10(srub);
     srub = srub.Remove(0, 1);
    }
   }
   if (srub.Length == 4)
   {
    snew += Get1000(srub);
    snew += Get1000Str(srub);
    srub = srub.Remove(0, 1);
   }

   if (srub.Length == 3)
   {
    snew += Get100(srub);
    srub = srub.Remove(0, 1);
   }

   if (srub.Length == 2)
   {
    if (srub.Substring(0, 1) == "1")
    {
     snew += Get11(srub);
     srub = srub.Remove(0, 2);
    }
    else
    {
     snew += Get10(srub);
     srub = srub.Remove(0, 1);
    }
   }

   if (srub.Length == 1)
   {
    snew += Get1(srub);
    srub = srub.Remove(0, 1);
   }
   if ((snew == "")) snew = "ноль ";

   snew = snew.Substring(0, 1).ToUpper() + snew.Substring(1);
   // GetRubStr is given the untouched rub, because the walk above has consumed srub.
   snew = snew + GetRubStr(rub) + " " + kop + " " + GetKopStr(kop);
   return snew;
  }
  #endregion
 }
}
