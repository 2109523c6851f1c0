/*
 * Builds the story and event file lists for the character saved under "char_choice". Each init
 * method fills two parallel lists, resource file names and localized titles, so index n of a title
 * list labels index n of its file list. FileInit and EventFileInit must run before the matching
 * getters, which return the lists themselves and give null until then; each init replaces the
 * lists, so references taken earlier keep their old contents.
 */
using UnityEngine;
using System.Collections.Generic;

public class FileNameScript : Singleton<FileNameScript> {

	private List<string> mFile;		// 스토리 File Name을 넣을 리스트
	private List<string> mFileName;	

	private List<string> mFileEvent;	// 이벤트 File Name을 넣을 리스트
	private List<string> mFileNameEvent;
	
	
	// 스토리 리스트 초기화
	public void FileInit(){	

		int votechartype = Prefs.GetInt("char_choice", 0);
		
		mFileName = new List<string>();
		mFile = new List<string>();

		// Episodes 1 to 9 have ten parts each; the title number counts parts across episodes, e.g.
		// episode 3 part 2 gives (3-1)*10+2 = 22.
		for(int i = 1; i <= 9; i++){

			for(int j = 1; j <= 10; j++){

				string filename = string.Format("ch{0}_episode{1}_{2}", votechartype, i, j);
				mFile.Add(filename);

				mFileName.Add(string.Format(Localization.Get("Text_15"), ((i-1)*10+j)));

				// Names matched here get an extra "_pr" file right after the plain one, titled
				// with Text_19 and the same number, which shifts every later index by one.
				if(filename == "ch0_episode3_2" || filename == "ch0_episode6_10" || filename == "ch0_episode10_3" || filename == "ch1_episode3_2" || filename == "ch1_episode7_5" || filename == "ch1_episode9_6"
				   || filename == "ch2_episode3_6" || filename == "ch2_episode5_9" || filename == "ch2_episode9_5" || filename == "ch3_episode3_2" || filename == "ch3_episode6_2" || filename == "ch3_episode8_8"
				   || filename == "ch4_episode3_9" || filename == "ch4_episode5_4" || filename == "ch4_episode9_2" || filename == "ch5_episode3_10" || filename == "ch5_episode5_10" || filename == "ch5_episode7_9"
				   || filename == "ch6_episode4_2" || filename == "ch6_episode5_7" || filename == "ch7_episode2_2" || filename == "ch7_episode4_8"){

					mFile.Add(filename+"_pr");
					mFileName.Add(string.Format(Localization.Get("Text_19"), (i-1)*10+j));
					
				}
			}
		}

		// 에피소드 10
		for(int i = 1; i <= 5; i++){

			// Episode 10 has five plain parts, numbered 91 to 95 in their titles, with its own
			// "_pr" name checks.
			string filename = string.Format("ch{0}_episode10_{1}", votechartype, i);
			mFile.Add(filename);
			mFileName.Add(string.Format(Localization.Get("Text_15"), 90+i));

			if(filename == "ch0_episode10_3" || filename == "ch6_episode10_2" || filename == "ch7_episode10_5"){

				mFile.Add(filename+"_pr");
				mFileName.Add(string.Format(Localization.Get("Text_19"), 90+i));
			}
		}


		// Ten ending files follow: j 0 adds normal endings 6 to 10 and j 1 happy endings 6 to 10,
		// both titled 1 to 5 through i-5.
		for(int j = 0; j < 2; j++){

			for(int i = 6; i <= 10; i++){

				if(j == 0){

					string filename = string.Format("ch{0}_normal_episode10_{1}", votechartype, i);
					mFile.Add(filename);
					mFileName.Add(string.Format(Localization.Get("Text_16"), i-5));
				}
				else{

					string filename = string.Format("ch{0}_happy_episode10_{1}", votechartype, i);
					mFile.Add(filename);
					mFileName.Add(string.Format(Localization.Get("Text_17"), i-5));
				}
			}

		}

		// 에피소드 11
		for(int i = 1; i <= 10; i++){

			// Episode 11 parts 1 to 10 go last with Text_18; without any "_pr" entries the list
			// holds 90+5+10+10 = 115 files.
			string filename = string.Format("ch{0}_episode11_{1}", votechartype, i);
			mFile.Add(filename);
			mFileName.Add(string.Format(Localization.Get("Text_18"), i));
		}
	}

	public void EventFileInit(){
		int votechartype = Prefs.GetInt("char_choice", 0);

		mFileNameEvent = new List<string>();
		mFileEvent = new List<string>();
		int[] char_episode;
		List<int[]> event_episode_ch = new List<int[]>();
		// Event numbers available to each character, indexed by char_choice; a value outside 0 to
		// 7 makes the list indexer throw ArgumentOutOfRangeException.
		int[] event_ch0 = new int[] {0, 1, 3, 4, 6, 7};
		int[] event_ch1 = new int[] {0, 1, 3, 4, 5, 6, 7};
		int[] event_ch2 = new int[] {0, 1, 3, 4, 5, 6, 7, 8};
		int[] event_ch3 = new int[] {0, 1, 3, 4, 5, 6, 8};
		int[] event_ch4 = new int[] {2, 4, 5, 7};
		int[] event_ch5 = new int[] {2, 7, 8}; 
		int[] event_ch6 = new int[] {2}; 
		int[] event_ch7 = new int[] {2}; 

		event_episode_ch.Add(event_ch0);
		event_episode_ch.Add(event_ch1);
		event_episode_ch.Add(event_ch2);
		event_episode_ch.Add(event_ch3);
		event_episode_ch.Add(event_ch4);
		event_episode_ch.Add(event_ch5);
		event_episode_ch.Add(event_ch6);
		event_episode_ch.Add(event_ch7);

		for(int i = 0; i < event_episode_ch[votechartype].Length; i++){
			char_episode = event_episode_ch[votechartype];
			// Each event number yields twelve files: j 0 to 9 are story parts titled with j+1, j
			// 10 the normal ending and j 11 the happy ending, so character 0 with six events gets
			// 72 entries.
			for(int j = 0; j <= 11; j++) {
				string filename;
				if(j == 10) {
					filename = string.Format("event_ch{0}_episode_normal_{1}", votechartype, char_episode[i]);
					string text = string.Format ("Event_{0}_normal", char_episode[i]);
					mFileNameEvent.Add(Localization.Get(text));
				}
				else if (j == 11){
					filename = string.Format("event_ch{0}_episode_happy_{1}", votechartype, char_episode[i]);
					string text = string.Format ("Event_{0}_happy", char_episode[i]);
					mFileNameEvent.Add(Localization.Get(text));
				}
				else {
					filename = string.Format("event_ch{0}_episode_{1}_{2}", votechartype, j, char_episode[i]);
					string text = string.Format ("Event_{0}", char_episode[i]);
					mFileNameEvent.Add(string.Format (Localization.Get(text), j + 1));// Text Localization	
				}
				mFileEvent.Add(filename);
			}
		}
	}

	// 스토리 File Name Get Function
	public List<string> getFile(){

		return mFile;
	}
	public List<string> getFileName(){

		return mFileName;
	}

	public List<string> getFileEvent(){
		return mFileEvent;
	}

	public List<string> getFileNameEvent(){
		return mFileNameEvent;
	}
}
