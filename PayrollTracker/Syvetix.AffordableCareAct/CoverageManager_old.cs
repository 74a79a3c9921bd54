/*
 * Keeps an in-memory list of active coverages and, after each add, delete or category change,
 * recomputes which of the four categories each entry may still switch to. Entries sharing a Code
 * form a group, and an add picks a category not yet used in that group. A group's dependent
 * members point at an employee-only coverage through EmployeeOnlyGroupCoverage. An employee-only
 * entry whose AvailableCategories holds just EmployeeOnly is locked; this happens to the first
 * entry, to the last one left and to those a dependent entry links to. Other employee-only entries
 * are offered all four categories, and NeedToUpdateEEOnly is set on the update paths that touch
 * employee-only entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    public class CoverageManager_old
    {
        /// <summary>
        /// The order matters: an interactive add takes the first unused category after EmployeeOnly
        /// is excluded, so a new group member gets EmployeeSpouse, then EmployeeChild, then Family.
        /// Each use copies this list before removing items, so the shared static list stays intact.
        /// </summary>
        private static readonly List<CoverageCategory> AllCategories = new List<CoverageCategory>
                                                                           {
                                                                               CoverageCategory.EmployeeOnly,
                                                                               CoverageCategory.EmployeeSpouse,
                                                                               CoverageCategory.EmployeeChild,
                                                                               CoverageCategory.Family
                                                                           };

        /// <summary>
        /// Working set of entries; the sorted getter replaces it with a reordered copy, so a
        /// reference obtained earlier stops reflecting later adds and deletes.
        /// </summary>
        private List<CoverageInfoEx> activeCoverageInformations { get; set; } = new List<CoverageInfoEx>();

        public void ClearActiveCoverages()
        {
            this.activeCoverageInformations.Clear();
        }

        /// <summary>
        /// Before sorting, each entry's coverage is mapped against all active coverages. The sorted
        /// list then becomes the working list and is returned directly, so a caller that modifies
        /// it modifies the manager's state.
        /// </summary>
        public List<CoverageInfoEx> ActiveCoverageInformationSortedABCByCode
        {
            get
            {
                foreach (CoverageInfoEx infoEx in this.activeCoverageInformations)
                {
                    infoEx.CoverageInfo.MapThisCoverageToAssociatedCoverages(from x in this.activeCoverageInformations select x.CoverageInfo);
                }

                // OrderBy is stable, so entries with the same Code keep their insertion order; an
                // employee-only entry added before its EmployeeSpouse sibling stays ahead of it.
                this.activeCoverageInformations = this.activeCoverageInformations.OrderBy(a => a.CoverageInfo.Code).ToList();
                return this.activeCoverageInformations;
            }
        }

        /// <summary>
        /// Reads through the sorted getter, so asking for employee-only coverages also remaps and
        /// reorders the working list; with no entries it returns a fresh empty list.
        /// </summary>
        public List<CoverageInformation> ActiveEmployeeOnlyCoverageInfos
        {
            get
            {
                return this.activeCoverageInformations.Count > 0
                           ? this.ActiveCoverageInformationSortedABCByCode.Where(c => c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).Select(cov => cov.CoverageInfo).ToList()
                           : new List<CoverageInformation>();
            }
        }

        /// <summary>
        /// True when three entries already share the info's Code, or, unless basedOnCountOnly is
        /// set, when the info itself is employee-only; the add method passes true, so only the
        /// count blocks it.
        /// </summary>
        public bool HasNoOptionsLeft(CoverageInformation info, bool basedOnCountOnly = false)
        {
            return this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == info.Code).ToList().Count == 3
                   || (!basedOnCountOnly && info.Category == CoverageCategory.EmployeeOnly);
        }

        /// <summary>
        /// Handles three cases: the very first entry, a Code not yet active added interactively,
        /// and any other add, which covers new members of an existing group and every database
        /// load. Each case may overwrite the Category of coverageToAdd itself.
        /// </summary>
        public void AddCoverageInfoToActiveCoverages(CoverageInformation coverageToAdd, bool loadingFromDB = false)
        {
            if (this.HasNoOptionsLeft(coverageToAdd, true))
                return;

            // The first entry is forced to employee-only and offered nothing else.
            if (this.activeCoverageInformations.Count == 0)
            {
                //default category all the time
                coverageToAdd.Category = CoverageCategory.EmployeeOnly;
                var toAdd = new CoverageInfoEx
                                {
                                    CoverageInfo = coverageToAdd,
                                    AvailableCategories = new List<CoverageCategory> { CoverageCategory.EmployeeOnly },
                                    OriginalCategory = CoverageCategory.EmployeeOnly
                                };

                //add to list
                this.activeCoverageInformations.Add(toAdd);
            }
            else if (!this.activeCoverageInformations.Any(c => c.CoverageInfo.Code == coverageToAdd.Code) && !loadingFromDB)
            {
                //default category all the time
                coverageToAdd.Category = CoverageCategory.EmployeeOnly;

                // A new employee-only Code is offered all four categories, so it can later be
                // changed to a dependent category.
                var allCategories = new List<CoverageCategory>();
                allCategories.AddRange(CoverageManager_old.AllCategories.ToArray());
                var toAdd = new CoverageInfoEx
                                {
                                    CoverageInfo = coverageToAdd,
                                    AvailableCategories = allCategories,
                                    OriginalCategory = CoverageCategory.EmployeeOnly
                                };

                this.activeCoverageInformations.Add(toAdd);

                if (coverageToAdd.Category == CoverageCategory.EmployeeOnly)
                {
                    // Unlocks the first employee-only entry locked to a single option; for
                    // example, after adding A and then B, both offer all four. The preceding check
                    // always holds because the category was just set to EmployeeOnly.
                    CoverageInfoEx existingtoUpdate = this.activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).FirstOrDefault();
                    if (existingtoUpdate != null)
                    {
                        existingtoUpdate.AvailableCategories = new List<CoverageCategory>();
                        existingtoUpdate.AvailableCategories.AddRange(CoverageManager_old.AllCategories.ToArray());
                    }
                }
            }
            else
            {
                // A group that still contains an employee-only member accepts no further members.
                if (this.activeCoverageInformations.Count(c => c.CoverageInfo.Code == coverageToAdd.Code && c.CoverageInfo.Category == CoverageCategory.EmployeeOnly) > 0)
                {
                    return;
                }

                // Same unlock as above, applied only when the incoming coverage, such as one
                // loaded from the database, is itself employee-only.
                if (coverageToAdd.Category == CoverageCategory.EmployeeOnly)
                {
                    CoverageInfoEx existingtoUpdate = this.activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).FirstOrDefault();
                    if (existingtoUpdate != null)
                    {
                        existingtoUpdate.AvailableCategories = new List<CoverageCategory>();
                        existingtoUpdate.AvailableCategories.AddRange(CoverageManager_old.AllCategories.ToArray());
                    }
                }

                // The candidates are the three dependent categories minus those already used in
                // this Code group; a group holding EmployeeSpouse leaves [EmployeeChild, Family].
                var possibleCategories = new List<CoverageCategory>();
                possibleCategories.AddRange(CoverageManager_old.AllCategories.ToArray());
                possibleCategories.Remove(CoverageCategory.EmployeeOnly);

                this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code).ToList().ForEach(c =>
                         {
                             possibleCategories.Remove(c.CoverageInfo.Category);
                         });

                // A database load keeps its own employee-only link, while an interactive add
                // inherits the link of the group's first existing member.
                CoverageInformation eeGroupCode = coverageToAdd.EmployeeOnlyGroupCoverage;

                if (!loadingFromDB)
                {
                    eeGroupCode =
                        this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code)
                            .Select(cov => cov.CoverageInfo.EmployeeOnlyGroupCoverage)
                            .FirstOrDefault();
                }

                //default category but only if there is at least one other category
                if (possibleCategories.Count > 0)
                {
                    // An interactive add takes the first candidate, so the example above yields
                    // EmployeeChild with [Family] left over, while a load keeps its stored
                    // category. If no candidate remains, the coverage is not added, but the group
                    // below is still refreshed.
                    coverageToAdd.Category = loadingFromDB ? coverageToAdd.Category : possibleCategories[0];
                    possibleCategories.Remove(coverageToAdd.Category);

                    var avCat = new List<CoverageCategory>();
                    avCat.AddRange(possibleCategories.ToArray());

                    var toAdd = new CoverageInfoEx
                    {
                        CoverageInfo = coverageToAdd,
                        AvailableCategories = avCat,
                        OriginalCategory = coverageToAdd.Category
                    };
                    this.activeCoverageInformations.Add(toAdd);
                }

                //update only other coverage info items' available categories .. 
                this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.Code).ToList().ForEach(c =>
                           {
                               // Every group member, including the new one, now offers only the
                               // leftover categories and shares eeGroupCode, so siblings stop
                               // offering the category just taken.
                               c.AvailableCategories = new List<CoverageCategory>();
                               c.AvailableCategories.AddRange(possibleCategories.ToArray());
                               c.CoverageInfo.EmployeeOnlyGroupCoverage = eeGroupCode;
                           });

                if (coverageToAdd.Category != CoverageCategory.EmployeeOnly)
                {
                    // Locks the linked employee-only coverage to EmployeeOnly. The lookup reads
                    // the link on coverageToAdd, which the group refresh above has set if the
                    // coverage was added.
                    CoverageInfoEx eeOnlyToUpdate = this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToAdd.EmployeeOnlyGroupCoverage.Code && c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).FirstOrDefault();
                    if (eeOnlyToUpdate != null)
                    {
                        eeOnlyToUpdate.AvailableCategories = new List<CoverageCategory> { CoverageCategory.EmployeeOnly };
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without removing anything when the target is employee-only and another
        /// entry's EmployeeOnlyGroupCoverage is this same object. Otherwise it removes every entry
        /// matching both Code and Category and reports whether any was removed.
        /// </summary>
        public bool DeleteCoverageInforFromActiveCoverages(CoverageInformation coverageToDelete)
        {
            if (coverageToDelete.Category == CoverageCategory.EmployeeOnly && this.activeCoverageInformations.Any(c => (object)c.CoverageInfo.EmployeeOnlyGroupCoverage == (object)coverageToDelete && !c.CoverageInfo.Equals(coverageToDelete)))
            {
                return false;
            }

            //remove from actives
            bool deleted = this.activeCoverageInformations.RemoveAll(c => c.CoverageInfo.Code == coverageToDelete.Code && c.CoverageInfo.Category == coverageToDelete.Category) > 0;

            if (deleted)
            {
                // A lone survivor is locked to employee-only, matching how the first add starts.
                if (this.activeCoverageInformations.Count == 1)
                {
                    this.activeCoverageInformations[0].AvailableCategories = new List<CoverageCategory>{ CoverageCategory.EmployeeOnly };
                }
                else
                {
                    //re-evaluate the available categories
                    var possibleCategories = new List<CoverageCategory>();
                    // Recomputes availability for the deleted item's Code group: all four
                    // categories minus those still used, and EmployeeOnly is dropped while two or
                    // more members remain. For example, deleting EmployeeChild from
                    // EmployeeSpouse, EmployeeChild and Family leaves [EmployeeOnly,
                    // EmployeeChild], minus EmployeeOnly, so both survivors offer [EmployeeChild].
                    possibleCategories.AddRange(CoverageManager_old.AllCategories.ToArray());

                    this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToDelete.Code).ToList().ForEach(c =>
                   {
                       possibleCategories.Remove(c.CoverageInfo.Category);
                   });

                    if (this.activeCoverageInformations.Count(c => c.CoverageInfo.Code == coverageToDelete.Code) > 1)
                    {
                        possibleCategories.Remove(CoverageCategory.EmployeeOnly);
                    }

                    this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToDelete.Code).ToList().ForEach(c =>
                   {
                       c.AvailableCategories = new List<CoverageCategory>();
                       c.AvailableCategories.AddRange(possibleCategories.ToArray());
                   });
                }
            }
            // Only the deleted item's Code group is revisited; the lists of other entries stay as
            // they were.
            return deleted;
        }



        /// <summary>
        /// Applies a category change already written into CoverageInfo.Category, comparing it with
        /// OriginalCategory to decide which entries to rebuild.
        /// </summary>
        public void UpdateCoverageInfoInActiveCoverages(CoverageInfoEx coverageToUpdate)
        {
            // A fresh copy of all four categories is the starting point for each branch below.
            var possibleCategories = new List<CoverageCategory>();
            possibleCategories.AddRange(CoverageManager_old.AllCategories.ToArray());

            //based on the category change, will need to determine whether to update EE-only....
            if (coverageToUpdate.OriginalCategory == CoverageCategory.EmployeeOnly && coverageToUpdate.CoverageInfo.Category != CoverageCategory.EmployeeOnly)
            {
                //remove the old coverage info
                this.activeCoverageInformations.RemoveAll(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code);

                //add this with new option
                coverageToUpdate.OriginalCategory = coverageToUpdate.CoverageInfo.Category;
                // Every entry of this Code was dropped, and only the updated one returns, offering
                // the other three categories including EmployeeOnly. For example, with A and B
                // employee-only, switching B to EmployeeSpouse gives B [EmployeeOnly,
                // EmployeeChild, Family].
                possibleCategories.Remove(coverageToUpdate.CoverageInfo.Category);
                coverageToUpdate.AvailableCategories = possibleCategories;

                this.activeCoverageInformations.Add(coverageToUpdate);

                //last one of EE only? update the available categories
                if (this.activeCoverageInformations.Count(c => c.CoverageInfo.Category == CoverageCategory.EmployeeOnly) == 1)
                {
                    // When exactly one employee-only entry remains, it is locked again, so in the
                    // example A goes back to [EmployeeOnly].
                    coverageToUpdate.NeedToUpdateEEOnly = true;
                    this.activeCoverageInformations.Where(c => c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).FirstOrDefault().
                        AvailableCategories = new List<CoverageCategory> {CoverageCategory.EmployeeOnly};
                }
                return;
            }
            else if (coverageToUpdate.OriginalCategory != CoverageCategory.EmployeeOnly
                   && coverageToUpdate.CoverageInfo.Category == CoverageCategory.EmployeeOnly)
            {
                // Moving a coverage back to employee-only unlocks the first locked employee-only
                // entry, but only while no entry's EmployeeOnlyGroupCoverage still names its Code.
                CoverageInfoEx eeOnlyCov =
                    this.activeCoverageInformations.Where(c => c.AvailableCategories.Count == 1 && c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).
                        FirstOrDefault();

                //re-add all other categories

                if (eeOnlyCov != null && !this.activeCoverageInformations.Any(c => c.CoverageInfo.EmployeeOnlyGroupCoverage.Code == eeOnlyCov.CoverageInfo.Code))
                {
                    eeOnlyCov.AvailableCategories = new List<CoverageCategory>();
                    eeOnlyCov.AvailableCategories.AddRange(possibleCategories.ToArray());
                    coverageToUpdate.NeedToUpdateEEOnly = true;
                }
            }

            //if we keep the currently selected category and both are EE only, we don't need to update anything else
            if (coverageToUpdate.OriginalCategory == CoverageCategory.EmployeeOnly
                && coverageToUpdate.CoverageInfo.Category == CoverageCategory.EmployeeOnly)
            {
                // This point is reached with an employee-only OriginalCategory only when the new
                // category is employee-only too, so nothing needs rebuilding.
                return;
            }

            //recalculate the available categories: remove ones used in the coverage info items with the same code as this one
            this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code).ToList().ForEach(c =>
            {
                // Removes the categories held by the group; this includes the new value of
                // coverageToUpdate when that object is in the list, and the following removal
                // covers the case where it is not.
                possibleCategories.Remove(c.CoverageInfo.Category);
            });

            //remove the new category selection
            if (possibleCategories.Count > 0)
            {
                possibleCategories.Remove(coverageToUpdate.CoverageInfo.Category);
            }
            //update the accessible categories in coverage info items with the same code as this one
            this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.Code).ToList().ForEach(c =>
            {
                // Each member accepts its current category as original and takes the employee-only
                // link of coverageToUpdate. For example, a group of EmployeeSpouse and
                // EmployeeChild whose EmployeeChild entry changes to Family ends with both members
                // offering [EmployeeOnly, EmployeeChild].
                c.OriginalCategory = c.CoverageInfo.Category;
                c.AvailableCategories = new List<CoverageCategory>();
                c.AvailableCategories.AddRange(possibleCategories.ToArray());
                c.CoverageInfo.EmployeeOnlyGroupCoverage = coverageToUpdate.CoverageInfo.EmployeeOnlyGroupCoverage;
            });

            //update EE-only
            if (coverageToUpdate.CoverageInfo.Category != CoverageCategory.EmployeeOnly)
            {
                //update the  assiggned ee-only
                CoverageInfoEx eeOnlyToUpdate =
                    this.activeCoverageInformations.Where(c => c.CoverageInfo.Code == coverageToUpdate.CoverageInfo.EmployeeOnlyGroupCoverage.Code).FirstOrDefault();

                // The first entry whose Code matches the linked coverage's Code is locked to
                // EmployeeOnly, whatever its own category.
                if (eeOnlyToUpdate != null)
                {
                    eeOnlyToUpdate.AvailableCategories = new List<CoverageCategory> { CoverageCategory.EmployeeOnly };
                    coverageToUpdate.NeedToUpdateEEOnly = true;
                }

                // Every employee-only entry is then re-derived: it is locked when some dependent
                // entry links to its Code and given all four categories otherwise.
                this.activeCoverageInformations.Where(c => c.CoverageInfo.Category == CoverageCategory.EmployeeOnly).ToList().ForEach(EE =>
                             {
                                 if (this.activeCoverageInformations.Any(nonEE => nonEE.CoverageInfo.Category != CoverageCategory.EmployeeOnly &&
                                                                      nonEE.CoverageInfo.EmployeeOnlyGroupCoverage.Code == EE.CoverageInfo.Code))
                                                                       {
                                                                           EE.AvailableCategories = new List<CoverageCategory> { CoverageCategory.EmployeeOnly };
                                                                       }
                                                                  else
                                                                      {
                                                                          EE.AvailableCategories = new List<CoverageCategory>();
                                                                          EE.AvailableCategories.AddRange(CoverageManager_old.AllCategories.ToArray());
                                                                      }
                             });
                // The flag is set on this path whether or not any employee-only entry actually
                // changed.
                coverageToUpdate.NeedToUpdateEEOnly = true;
            }
        }
    }
}
